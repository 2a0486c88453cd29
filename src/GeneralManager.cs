using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

#if UNITY_ANDROID && !UNITY_EDITOR
using UnityEngine.Android;
#endif

public class GeneralManager : MonoBehaviour {
    public static bool MainMenu = true;
    public static int ForestThemeOtkljucan;
    public static int JungleThemeOtkljucan;
    public static int SeaThemeOtkljucan;
    public static int AllThemeOtkljucan;
    public static int RemoveAdsOtkljucan;
    public static int InAppRestore;
    public static int BrojacNetacnih;
    public static int SoundInt;
    public static int MusicInt;
    public static int Scene;
    public static bool Sound = false;
    public static bool Music = false;
    public static string ScenaZaPozivanje;
    public static int IzabranaIgra;
    public static int BrojacReklama;
    static AudioSource FarmAnimals;
    static AudioSource ForestAnimals;
    static AudioSource JungleAnimals;
    static AudioSource SeaAnimals;
    static AudioSource Black;
    static AudioSource Blue;
    static AudioSource Brown;
    static AudioSource Green;
    static AudioSource Orange;
    static AudioSource Pink;
    static AudioSource Purple;
    static AudioSource Red;
    static AudioSource White;
    static AudioSource Yellow;
    static AudioSource GuessTheColor;
    static AudioSource MatchThePairs;
    static AudioSource PutInTheRightSpot;
    static AudioSource FarmBackgroundMusic;
    static AudioSource ForestBackgroundMusic;
    static AudioSource JungleBackgroundMusic;
    static AudioSource SeaBackgroundMusic;
    static AudioSource Klik;
    static AudioSource NetacanOdgovor;
    static AudioSource OkretanjeKartice;
    static AudioSource TacanOdgovor;
    static AudioSource Excellent;
    static AudioSource Great;
    static AudioSource WellDone;
    static AudioSource Negodovanje1;
    static AudioSource Negodovanje2;
    static AudioSource TryAgain;
    static AudioSource Fireworks;
    static AudioSource ZvukTurkey;
    static AudioSource ZvukGoat;
    static AudioSource ZvukChicken;
    static AudioSource ZvukHorse;
    static AudioSource ZvukCow;
    static AudioSource ZvukCat;
    static AudioSource ZvukSheep;
    static AudioSource ZvukDog;
    static AudioSource ZvukDuck;
    static AudioSource ZvukPig;
    static AudioSource ZvukTurkeyVoice;
    static AudioSource ZvukGoatVoice;
    static AudioSource ZvukChickenVoice;
    static AudioSource ZvukHorseVoice;
    static AudioSource ZvukCowVoice;
    static AudioSource ZvukCatVoice;
    static AudioSource ZvukSheepVoice;
    static AudioSource ZvukDogVoice;
    static AudioSource ZvukDuckVoice;
    static AudioSource ZvukPigVoice;
    static AudioSource ZvukKoala;
    static AudioSource ZvukLion;
    static AudioSource ZvukMonkey;
    static AudioSource ZvukOstrich;
    static AudioSource ZvukParrot;
    static AudioSource ZvukElephant;
    static AudioSource ZvukTiger;
    static AudioSource ZvukZebra;
    static AudioSource ZvukGiraffe;
    static AudioSource ZvukSnake;
    static AudioSource ZvukKoalaVoice;
    static AudioSource ZvukLionVoice;
    static AudioSource ZvukMonkeyVoice;
    static AudioSource ZvukOstrichVoice;
    static AudioSource ZvukParrotVoice;
    static AudioSource ZvukElephantVoice;
    static AudioSource ZvukTigerVoice;
    static AudioSource ZvukZebraVoice;
    static AudioSource ZvukGiraffeVoice;
    static AudioSource ZvukSnakeVoice;
    static AudioSource ZvukBat;
    static AudioSource ZvukBear;
    static AudioSource ZvukDeer;
    static AudioSource ZvukEagle;
    static AudioSource ZvukHedgehog;
    static AudioSource ZvukMoose;
    static AudioSource ZvukOwl;
    static AudioSource ZvukRabbit;
    static AudioSource ZvukSquirrel;
    static AudioSource ZvukWolf;
    static AudioSource ZvukBatVoice;
    static AudioSource ZvukBearVoice;
    static AudioSource ZvukDeerVoice;
    static AudioSource ZvukEagleVoice;
    static AudioSource ZvukHedgehogVoice;
    static AudioSource ZvukMooseVoice;
    static AudioSource ZvukOwlVoice;
    static AudioSource ZvukRabbitVoice;
    static AudioSource ZvukSquirrelVoice;
    static AudioSource ZvukWolfVoice;
    static AudioSource ZvukCrab;
    static AudioSource ZvukDolphin;
    static AudioSource ZvukJellyfish;
    static AudioSource ZvukOctopus;
    static AudioSource ZvukSeahorse;
    static AudioSource ZvukSeal;
    static AudioSource ZvukSeaTurtle;
    static AudioSource ZvukShark;
    static AudioSource ZvukStarfish;
    static AudioSource ZvukWhale;
    static AudioSource ZvukCrabVoice;
    static AudioSource ZvukDolphinVoice;
    static AudioSource ZvukJellyfishVoice;
    static AudioSource ZvukOctopusVoice;
    static AudioSource ZvukSeahorseVoice;
    static AudioSource ZvukSealVoice;
    static AudioSource ZvukSeaTurtleVoice;
    static AudioSource ZvukSharkVoice;
    static AudioSource ZvukStarfishVoice;
    static AudioSource ZvukWhaleVoice;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if (PlayerPrefs.HasKey("Sound"))
        {
            SoundInt = PlayerPrefs.GetInt("Sound");
        }
        else
        {
            SoundInt = 1;
        }

        if (PlayerPrefs.HasKey("Music"))
        {
            MusicInt = PlayerPrefs.GetInt("Music");
        }
        else
        {
            MusicInt = 1;
        }

        Scene = PlayerPrefs.GetInt("Scene", 1);

        FarmBackgroundMusic = GameObject.Find("FarmBackgroundMusic").GetComponent<AudioSource>();
        ForestBackgroundMusic = GameObject.Find("ForestBackgroundMusic").GetComponent<AudioSource>();
        JungleBackgroundMusic = GameObject.Find("JungleBackgroundMusic").GetComponent<AudioSource>();
        SeaBackgroundMusic = GameObject.Find("SeaBackgroundMusic").GetComponent<AudioSource>();
        Klik = GameObject.Find("Klik").GetComponent<AudioSource>();
        NetacanOdgovor = GameObject.Find("NetacanOdgovor").GetComponent<AudioSource>();
        OkretanjeKartice = GameObject.Find("OkretanjeKartice").GetComponent<AudioSource>();
        TacanOdgovor = GameObject.Find("TacanOdgovor").GetComponent<AudioSource>();
        FarmAnimals = GameObject.Find("ZvukAnimalsFarm").GetComponent<AudioSource>();
        ForestAnimals = GameObject.Find("ZvukAnimalsForest").GetComponent<AudioSource>();
        JungleAnimals = GameObject.Find("ZvukAnimalsJungle").GetComponent<AudioSource>();
        SeaAnimals = GameObject.Find("ZvukAnimalsSea").GetComponent<AudioSource>();
        Black = GameObject.Find("ZvukBlack").GetComponent<AudioSource>();
        Blue = GameObject.Find("ZvukBlue").GetComponent<AudioSource>();
        Brown = GameObject.Find("ZvukBrown").GetComponent<AudioSource>();
        Green = GameObject.Find("ZvukGreen").GetComponent<AudioSource>();
        Orange = GameObject.Find("ZvukOrange").GetComponent<AudioSource>();
        Pink = GameObject.Find("ZvukPink").GetComponent<AudioSource>();
        Purple = GameObject.Find("ZvukPurple").GetComponent<AudioSource>();
        Red = GameObject.Find("ZvukRed").GetComponent<AudioSource>();
        White = GameObject.Find("ZvukWhite").GetComponent<AudioSource>();
        Yellow = GameObject.Find("ZvukYellow").GetComponent<AudioSource>();
        GuessTheColor = GameObject.Find("ZvukGuessTheColor").GetComponent<AudioSource>();
        MatchThePairs = GameObject.Find("ZvukMatchThePairs").GetComponent<AudioSource>();
        PutInTheRightSpot = GameObject.Find("ZvukPutInTheRightSpot").GetComponent<AudioSource>();
        Excellent = GameObject.Find("Excellent").GetComponent<AudioSource>();
        Great = GameObject.Find("Great").GetComponent<AudioSource>();
        Negodovanje1 = GameObject.Find("Negodovanje1").GetComponent<AudioSource>();
        Negodovanje2 = GameObject.Find("Negodovanje2").GetComponent<AudioSource>();
        TryAgain = GameObject.Find("TryAgain").GetComponent<AudioSource>();
        WellDone = GameObject.Find("WellDone").GetComponent<AudioSource>();
        Fireworks = GameObject.Find("Fireworks").GetComponent<AudioSource>();
        ZvukTurkey = GameObject.Find("ZvukTurkey").GetComponent<AudioSource>();
        ZvukGoat = GameObject.Find("ZvukGoat").GetComponent<AudioSource>();
        ZvukChicken = GameObject.Find("ZvukChicken").GetComponent<AudioSource>();
        ZvukHorse = GameObject.Find("ZvukHorse").GetComponent<AudioSource>();
        ZvukCow = GameObject.Find("ZvukCow").GetComponent<AudioSource>();
        ZvukCat = GameObject.Find("ZvukCat").GetComponent<AudioSource>();
        ZvukSheep = GameObject.Find("ZvukSheep").GetComponent<AudioSource>();
        ZvukDog = GameObject.Find("ZvukDog").GetComponent<AudioSource>();
        ZvukDuck = GameObject.Find("ZvukDuck").GetComponent<AudioSource>();
        ZvukPig = GameObject.Find("ZvukPig").GetComponent<AudioSource>();
        ZvukTurkeyVoice = GameObject.Find("ZvukTurkeyVoice").GetComponent<AudioSource>();
        ZvukGoatVoice = GameObject.Find("ZvukGoatVoice").GetComponent<AudioSource>();
        ZvukChickenVoice = GameObject.Find("ZvukChickenVoice").GetComponent<AudioSource>();
        ZvukHorseVoice = GameObject.Find("ZvukHorseVoice").GetComponent<AudioSource>();
        ZvukCowVoice = GameObject.Find("ZvukCowVoice").GetComponent<AudioSource>();
        ZvukCatVoice = GameObject.Find("ZvukCatVoice").GetComponent<AudioSource>();
        ZvukSheepVoice = GameObject.Find("ZvukSheepVoice").GetComponent<AudioSource>();
        ZvukDogVoice = GameObject.Find("ZvukDogVoice").GetComponent<AudioSource>();
        ZvukDuckVoice = GameObject.Find("ZvukDuckVoice").GetComponent<AudioSource>();
        ZvukPigVoice = GameObject.Find("ZvukPigVoice").GetComponent<AudioSource>();
        ZvukKoala = GameObject.Find("ZvukKoala").GetComponent<AudioSource>();
        ZvukLion = GameObject.Find("ZvukLion").GetComponent<AudioSource>();
        ZvukMonkey = GameObject.Find("ZvukMonkey").GetComponent<AudioSource>();
        ZvukOstrich = GameObject.Find("ZvukOstrich").GetComponent<AudioSource>();
        ZvukParrot = GameObject.Find("ZvukParrot").GetComponent<AudioSource>();
        ZvukElephant = GameObject.Find("ZvukElephant").GetComponent<AudioSource>();
        ZvukTiger = GameObject.Find("ZvukTiger").GetComponent<AudioSource>();
        ZvukZebra = GameObject.Find("ZvukZebra").GetComponent<AudioSource>();
        ZvukGiraffe = GameObject.Find("ZvukGiraffe").GetComponent<AudioSource>();
        ZvukSnake = GameObject.Find("ZvukSnake").GetComponent<AudioSource>();
        ZvukKoalaVoice = GameObject.Find("ZvukKoalaVoice").GetComponent<AudioSource>();
        ZvukLionVoice = GameObject.Find("ZvukLionVoice").GetComponent<AudioSource>();
        ZvukMonkeyVoice = GameObject.Find("ZvukMonkeyVoice").GetComponent<AudioSource>();
        ZvukOstrichVoice = GameObject.Find("ZvukOstrichVoice").GetComponent<AudioSource>();
        ZvukParrotVoice = GameObject.Find("ZvukParrotVoice").GetComponent<AudioSource>();
        ZvukElephantVoice = GameObject.Find("ZvukElephantVoice").GetComponent<AudioSource>();
        ZvukTigerVoice = GameObject.Find("ZvukTigerVoice").GetComponent<AudioSource>();
        ZvukZebraVoice = GameObject.Find("ZvukZebraVoice").GetComponent<AudioSource>();
        ZvukGiraffeVoice = GameObject.Find("ZvukGiraffeVoice").GetComponent<AudioSource>();
        ZvukSnakeVoice = GameObject.Find("ZvukSnakeVoice").GetComponent<AudioSource>();
        ZvukBat = GameObject.Find("ZvukBat").GetComponent<AudioSource>();
        ZvukBear = GameObject.Find("ZvukBear").GetComponent<AudioSource>();
        ZvukDeer = GameObject.Find("ZvukDeer").GetComponent<AudioSource>();
        ZvukEagle = GameObject.Find("ZvukEagle").GetComponent<AudioSource>();
        ZvukHedgehog = GameObject.Find("ZvukHedgehog").GetComponent<AudioSource>();
        ZvukMoose = GameObject.Find("ZvukMoose").GetComponent<AudioSource>();
        ZvukOwl = GameObject.Find("ZvukOwl").GetComponent<AudioSource>();
        ZvukRabbit = GameObject.Find("ZvukRabbit").GetComponent<AudioSource>();
        ZvukSquirrel = GameObject.Find("ZvukSquirrel").GetComponent<AudioSource>();
        ZvukWolf = GameObject.Find("ZvukWolf").GetComponent<AudioSource>();
        ZvukBatVoice = GameObject.Find("ZvukBatVoice").GetComponent<AudioSource>();
        ZvukBearVoice = GameObject.Find("ZvukBearVoice").GetComponent<AudioSource>();
        ZvukDeerVoice = GameObject.Find("ZvukDeerVoice").GetComponent<AudioSource>();
        ZvukEagleVoice = GameObject.Find("ZvukEagleVoice").GetComponent<AudioSource>();
        ZvukHedgehogVoice = GameObject.Find("ZvukHedgehogVoice").GetComponent<AudioSource>();
        ZvukMooseVoice = GameObject.Find("ZvukMooseVoice").GetComponent<AudioSource>();
        ZvukOwlVoice = GameObject.Find("ZvukOwlVoice").GetComponent<AudioSource>();
        ZvukRabbitVoice = GameObject.Find("ZvukRabbitVoice").GetComponent<AudioSource>();
        ZvukSquirrelVoice = GameObject.Find("ZvukSquirrelVoice").GetComponent<AudioSource>();
        ZvukWolfVoice = GameObject.Find("ZvukWolfVoice").GetComponent<AudioSource>();
        ZvukCrab = GameObject.Find("ZvukCrab").GetComponent<AudioSource>();
        ZvukDolphin = GameObject.Find("ZvukDolphin").GetComponent<AudioSource>();
        ZvukJellyfish = GameObject.Find("ZvukJellyfish").GetComponent<AudioSource>();
        ZvukOctopus = GameObject.Find("ZvukOctopus").GetComponent<AudioSource>();
        ZvukSeahorse = GameObject.Find("ZvukSeahorse").GetComponent<AudioSource>();
        ZvukSeal = GameObject.Find("ZvukSeal").GetComponent<AudioSource>();
        ZvukSeaTurtle = GameObject.Find("ZvukSeaTurtle").GetComponent<AudioSource>();
        ZvukShark = GameObject.Find("ZvukShark").GetComponent<AudioSource>();
        ZvukStarfish = GameObject.Find("ZvukStarfish").GetComponent<AudioSource>();
        ZvukWhale = GameObject.Find("ZvukWhale").GetComponent<AudioSource>();
        ZvukCrabVoice = GameObject.Find("ZvukCrabVoice").GetComponent<AudioSource>();
        ZvukDolphinVoice = GameObject.Find("ZvukDolphinVoice").GetComponent<AudioSource>();
        ZvukJellyfishVoice = GameObject.Find("ZvukJellyfishVoice").GetComponent<AudioSource>();
        ZvukOctopusVoice = GameObject.Find("ZvukOctopusVoice").GetComponent<AudioSource>();
        ZvukSeahorseVoice = GameObject.Find("ZvukSeahorseVoice").GetComponent<AudioSource>();
        ZvukSealVoice = GameObject.Find("ZvukSealVoice").GetComponent<AudioSource>();
        ZvukSeaTurtleVoice = GameObject.Find("ZvukSeaTurtleVoice").GetComponent<AudioSource>();
        ZvukSharkVoice = GameObject.Find("ZvukSharkVoice").GetComponent<AudioSource>();
        ZvukStarfishVoice = GameObject.Find("ZvukStarfishVoice").GetComponent<AudioSource>();
        ZvukWhaleVoice = GameObject.Find("ZvukWhaleVoice").GetComponent<AudioSource>();

        if (SoundInt == 1)
        {
            Sound = true;
        }
        else
        {
            Sound = false;
        }

        if (MusicInt == 1)
        {
            Music = true;
        }
        else
        {
            Music = false;
        }

        if (PlayerPrefs.HasKey("BrojacReklama"))
        {
            BrojacReklama = PlayerPrefs.GetInt("BrojacReklama");
        }
        else
        {
            BrojacReklama = 0;
        }

        if (PlayerPrefs.HasKey("RemoveAdsOtkljucan"))
        {
            RemoveAdsOtkljucan = PlayerPrefs.GetInt("RemoveAdsOtkljucan");
        }
        else
        {
            RemoveAdsOtkljucan = 0;
        }

        if (PlayerPrefs.HasKey("InAppRestore"))
        {
            InAppRestore = PlayerPrefs.GetInt("InAppRestore");
        }
        else
        {
            InAppRestore = 0;
        }

        if (PlayerPrefs.HasKey("ForestThemeOtkljucan"))
        {
            ForestThemeOtkljucan = PlayerPrefs.GetInt("ForestThemeOtkljucan");
        }
        else
        {
            ForestThemeOtkljucan = 0;
        }

        if (PlayerPrefs.HasKey("JungleThemeOtkljucan"))
        {
            JungleThemeOtkljucan = PlayerPrefs.GetInt("JungleThemeOtkljucan");
        }
        else
        {
            JungleThemeOtkljucan = 0;
        }

        if (PlayerPrefs.HasKey("SeaThemeOtkljucan"))
        {
            SeaThemeOtkljucan = PlayerPrefs.GetInt("SeaThemeOtkljucan");
        }
        else
        {
            SeaThemeOtkljucan = 0;
        }

        if (PlayerPrefs.HasKey("AllThemeOtkljucan"))
        {
            AllThemeOtkljucan = PlayerPrefs.GetInt("AllThemeOtkljucan");
        }
        else
        {
            AllThemeOtkljucan = 0;
        }

        Invoke("LoadScene", 6f);
    }

    private void LoadScene()
    {
        ShowAction("Start");
        SceneManager.LoadScene("MainScene");
    }

    public static void Play_Klik()
    {
        if (Klik.clip != null)
        {
            Klik.Play();
        }
    }

    public static void Play_NetacanOdgovorMemory()
    {
        if (NetacanOdgovor.clip != null)
        {
            NetacanOdgovor.Play();
        }
    }

    public static void Play_TacanOdgovorMemory()
    {
        if (TacanOdgovor.clip != null)
        {
            TacanOdgovor.Play();
        }
    }

    public static void Play_OkretanjeKarticeMemory()
    {
        if (OkretanjeKartice.clip != null)
        {
            OkretanjeKartice.Play();
        }
    }

    public static void BlackPlay()
    {
        if (Black.clip != null)
        {
            if (Black.isPlaying == false)
            {
                Black.Play();
            }
        }
    }

    public static void BluePlay()
    {
        if (Blue.clip != null)
        {
            if (Blue.isPlaying == false)
            {
                Blue.Play();
            }
        }
    }

    public static void BrownPlay()
    {
        if (Brown.clip != null)
        {
            if (Brown.isPlaying == false)
            {
                Brown.Play();
            }
        }
    }

    public static void GreenPlay()
    {
        if (Green.clip != null)
        {
            if (Green.isPlaying == false)
            {
                Green.Play();
            }
        }
    }

    public static void OrangePlay()
    {
        if (Orange.clip != null)
        {
            if (Orange.isPlaying == false)
            {
                Orange.Play();
            }
        }
    }

    public static void PinkPlay()
    {
        if (Pink.clip != null)
        {
            if (Pink.isPlaying == false)
            {
                Pink.Play();
            }
        }
    }

    public static void PurplePlay()
    {
        if (Purple.clip != null)
        {
            if (Purple.isPlaying == false)
            {
                Purple.Play();
            }
        }
    }

    public static void RedPlay()
    {
        if (Red.clip != null)
        {
            if (Red.isPlaying == false)
            {
                Red.Play();
            }
        }
    }

    public static void WhitePlay()
    {
        if (White.clip != null)
        {
            if (White.isPlaying == false)
            {
                White.Play();
            }
        }
    }

    public static void YellowPlay()
    {
        if (Yellow.clip != null)
        {
            if (Yellow.isPlaying == false)
            {
                Yellow.Play();
            }
        }
    }

    public static void GuessTheColorPlay()
    {
        if (GuessTheColor.clip != null)
        {
            GuessTheColor.Play();
        }
    }

    public static void MatchThePairsPlay()
    {
        if (MatchThePairs.clip != null)
        {
            MatchThePairs.Play();
        }
    }

    public static void PutInTheRightSpotPlay()
    {
        if (PutInTheRightSpot.clip != null)
        {
            PutInTheRightSpot.Play();
        }
    }

    public static void TacanOdgovorPlay()
    {
        int r = Random.Range(1, 3);
        Debug.Log(r);

        if (r == 1)
        {
            if (Excellent.clip != null)
            {
                if (Excellent.isPlaying == false)
                {
                    Excellent.Play();
                }
            }
        }
        else
        {
            if (Great.clip != null)
            {
                if (Great.isPlaying == false)
                {
                    Great.Play();
                }
            }
        }
    }

    public static void FireworksPlay()
    {
        if (Fireworks.clip != null)
        {
            Fireworks.Play();
        }
    }

    public static void WellDonePlay()
    {
        if (WellDone.clip != null)
        {
            WellDone.Play();
        }
    }

    public static void NetacanOdgovorPlay()
    {
        BrojacNetacnih += 1;
        int r = Random.Range(1, 3);
        Debug.Log(r);

        if (BrojacNetacnih >= 2)
        {
            if (TryAgain.clip != null)
            {
                TryAgain.Play();
            }

            BrojacNetacnih = 0;
        }
        else
        {
            if (r == 1)
            {
                if (Negodovanje1.clip != null)
                {
                    if (Negodovanje1.isPlaying == false)
                    {
                        Negodovanje1.Play();
                    }
                }
            }
            else
            {
                if (Negodovanje2.clip != null)
                {
                    if (Negodovanje2.isPlaying == false)
                    {
                        Negodovanje2.Play();
                    }
                }
            }
        }
    }

    public static void CurkaPlay()
    {
        if (ZvukTurkey.clip != null)
        {
            if (ZvukTurkey.isPlaying == false)
            {
                ZvukTurkey.Play();
            }
        }
    }

    public static void JaracPlay()
    {
        if (ZvukGoat.clip != null)
        {
            if (ZvukGoat.isPlaying == false)
            {
                ZvukGoat.Play();
            }
        }
    }

    public static void KokoskaPlay()
    {
        if (ZvukChicken.clip != null)
        {
            if (ZvukChicken.isPlaying == false)
            {
                ZvukChicken.Play();
            }
        }
    }

    public static void KonjPlay()
    {
        if (ZvukHorse.clip != null)
        {
            if (ZvukHorse.isPlaying == false)
            {
                ZvukHorse.Play();
            }
        }
    }

    public static void KravaPlay()
    {
        if (ZvukCow.clip != null)
        {
            if (ZvukCow.isPlaying == false)
            {
                ZvukCow.Play();
            }
        }
    }

    public static void MackaPlay()
    {
        if (ZvukCat.clip != null)
        {
            if (ZvukCat.isPlaying == false)
            {
                ZvukCat.Play();
            }
        }
    }

    public static void OvcaPlay()
    {
        if (ZvukSheep.clip != null)
        {
            if (ZvukSheep.isPlaying == false)
            {
                ZvukSheep.Play();
            }
        }
    }

    public static void PasPlay()
    {
        if (ZvukDog.clip != null)
        {
            if (ZvukDog.isPlaying == false)
            {
                ZvukDog.Play();
            }
        }
    }

    public static void PatkaPlay()
    {
        if (ZvukDuck.clip != null)
        {
            if (ZvukDuck.isPlaying == false)
            {
                ZvukDuck.Play();
            }
        }
    }

    public static void PrasePlay()
    {
        if (ZvukPig.clip != null)
        {
            if (ZvukPig.isPlaying == false)
            {
                ZvukPig.Play();
            }
        }
    }

    public static void CurkaVoicePlay()
    {
        if (ZvukTurkeyVoice.clip != null)
        {
            if (ZvukTurkeyVoice.isPlaying == false)
            {
                ZvukTurkeyVoice.Play();
            }
        }
    }

    public static void JaracVoicePlay()
    {
        if (ZvukGoatVoice.clip != null)
        {
            if (ZvukGoatVoice.isPlaying == false)
            {
                ZvukGoatVoice.Play();
            }
        }
    }

    public static void KokoskaVoicePlay()
    {
        if (ZvukChickenVoice.clip != null)
        {
            if (ZvukChickenVoice.isPlaying == false)
            {
                ZvukChickenVoice.Play();
            }
        }
    }

    public static void KonjVoicePlay()
    {
        if (ZvukHorseVoice.clip != null)
        {
            if (ZvukHorseVoice.isPlaying == false)
            {
                ZvukHorseVoice.Play();
            }
        }
    }

    public static void KravaVoicePlay()
    {
        if (ZvukCowVoice.clip != null)
        {
            if (ZvukCowVoice.isPlaying == false)
            {
                ZvukCowVoice.Play();
            }
        }
    }

    public static void MackaVoicePlay()
    {
        if (ZvukCatVoice.clip != null)
        {
            if (ZvukCatVoice.isPlaying == false)
            {
                ZvukCatVoice.Play();
            }
        }
    }

    public static void OvcaVoicePlay()
    {
        if (ZvukSheepVoice.clip != null)
        {
            if (ZvukSheepVoice.isPlaying == false)
            {
                ZvukSheepVoice.Play();
            }
        }
    }

    public static void PasVoicePlay()
    {
        if (ZvukDogVoice.clip != null)
        {
            if (ZvukDogVoice.isPlaying == false)
            {
                ZvukDogVoice.Play();
            }
        }
    }

    public static void PatkaVoicePlay()
    {
        if (ZvukDuckVoice.clip != null)
        {
            if (ZvukDuckVoice.isPlaying == false)
            {
                ZvukDuckVoice.Play();
            }
        }
    }

    public static void PraseVoicePlay()
    {
        if (ZvukPigVoice.clip != null)
        {
            if (ZvukPigVoice.isPlaying == false)
            {
                ZvukPigVoice.Play();
            }
        }
    }

    public static void KoalaPlay()
    {
        if (ZvukKoala.clip != null)
        {
            if (ZvukKoala.isPlaying == false)
            {
                ZvukKoala.Play();
            }
        }
    }

    public static void LavPlay()
    {
        if (ZvukLion.clip != null)
        {
            if (ZvukLion.isPlaying == false)
            {
                ZvukLion.Play();
            }
        }
    }

    public static void MajmunPlay()
    {
        if (ZvukMonkey.clip != null)
        {
            if (ZvukMonkey.isPlaying == false)
            {
                ZvukMonkey.Play();
            }
        }
    }

    public static void NojPlay()
    {
        if (ZvukOstrich.clip != null)
        {
            if (ZvukOstrich.isPlaying == false)
            {
                ZvukOstrich.Play();
            }
        }
    }

    public static void PapagajPlay()
    {
        if (ZvukParrot.clip != null)
        {
            if (ZvukParrot.isPlaying == false)
            {
                ZvukParrot.Play();
            }
        }
    }

    public static void SlonPlay()
    {
        if (ZvukElephant.clip != null)
        {
            if (ZvukElephant.isPlaying == false)
            {
                ZvukElephant.Play();
            }
        }
    }

    public static void TigarPlay()
    {
        if (ZvukTiger.clip != null)
        {
            if (ZvukTiger.isPlaying == false)
            {
                ZvukTiger.Play();
            }
        }
    }

    public static void ZebraPlay()
    {
        if (ZvukZebra.clip != null)
        {
            if (ZvukZebra.isPlaying == false)
            {
                ZvukZebra.Play();
            }
        }
    }

    public static void ZirafaPlay()
    {
        if (ZvukGiraffe.clip != null)
        {
            if (ZvukGiraffe.isPlaying == false)
            {
                ZvukGiraffe.Play();
            }
        }
    }

    public static void ZmijaPlay()
    {
        if (ZvukSnake.clip != null)
        {
            if (ZvukSnake.isPlaying == false)
            {
                ZvukSnake.Play();
            }
        }
    }

    public static void KoalaVoicePlay()
    {
        if (ZvukKoalaVoice.clip != null)
        {
            if (ZvukKoalaVoice.isPlaying == false)
            {
                ZvukKoalaVoice.Play();
            }
        }
    }

    public static void LavVoicePlay()
    {
        if (ZvukLionVoice.clip != null)
        {
            if (ZvukLionVoice.isPlaying == false)
            {
                ZvukLionVoice.Play();
            }
        }
    }

    public static void MajmunVoicePlay()
    {
        if (ZvukMonkeyVoice.clip != null)
        {
            if (ZvukMonkeyVoice.isPlaying == false)
            {
                ZvukMonkeyVoice.Play();
            }
        }
    }

    public static void NojVoicePlay()
    {
        if (ZvukOstrichVoice.clip != null)
        {
            if (ZvukOstrichVoice.isPlaying == false)
            {
                ZvukOstrichVoice.Play();
            }
        }
    }

    public static void PapagajVoicePlay()
    {
        if (ZvukParrotVoice.clip != null)
        {
            if (ZvukParrotVoice.isPlaying == false)
            {
                ZvukParrotVoice.Play();
            }
        }
    }

    public static void SlonVoicePlay()
    {
        if (ZvukElephantVoice.clip != null)
        {
            if (ZvukElephantVoice.isPlaying == false)
            {
                ZvukElephantVoice.Play();
            }
        }
    }

    public static void TigarVoicePlay()
    {
        if (ZvukTigerVoice.clip != null)
        {
            if (ZvukTigerVoice.isPlaying == false)
            {
                ZvukTigerVoice.Play();
            }
        }
    }

    public static void ZebraVoicePlay()
    {
        if (ZvukZebraVoice.clip != null)
        {
            if (ZvukZebraVoice.isPlaying == false)
            {
                ZvukZebraVoice.Play();
            }
        }
    }

    public static void ZirafaVoicePlay()
    {
        if (ZvukGiraffeVoice.clip != null)
        {
            if (ZvukGiraffeVoice.isPlaying == false)
            {
                ZvukGiraffeVoice.Play();
            }
        }
    }

    public static void ZmijaVoicePlay()
    {
        if (ZvukSnakeVoice.clip != null)
        {
            if (ZvukSnakeVoice.isPlaying == false)
            {
                ZvukSnakeVoice.Play();
            }
        }
    }

    public static void SlepiMisPlay()
    {
        if (ZvukBat.clip != null)
        {
            if (ZvukBat.isPlaying == false)
            {
                ZvukBat.Play();
            }
        }
    }

    public static void MedvedPlay()
    {
        if (ZvukBear.clip != null)
        {
            if (ZvukBear.isPlaying == false)
            {
                ZvukBear.Play();
            }
        }
    }

    public static void JelenPlay()
    {
        if (ZvukDeer.clip != null)
        {
            if (ZvukDeer.isPlaying == false)
            {
                ZvukDeer.Play();
            }
        }
    }

    public static void OraoPlay()
    {
        if (ZvukEagle.clip != null)
        {
            if (ZvukEagle.isPlaying == false)
            {
                ZvukEagle.Play();
            }
        }
    }

    public static void JezPlay()
    {
        if (ZvukHedgehog.clip != null)
        {
            if (ZvukHedgehog.isPlaying == false)
            {
                ZvukHedgehog.Play();
            }
        }
    }

    public static void LosPlay()
    {
        if (ZvukMoose.clip != null)
        {
            if (ZvukMoose.isPlaying == false)
            {
                ZvukMoose.Play();
            }
        }
    }

    public static void SovaPlay()
    {
        if (ZvukOwl.clip != null)
        {
            if (ZvukOwl.isPlaying == false)
            {
                ZvukOwl.Play();
            }
        }
    }

    public static void ZecPlay()
    {
        if (ZvukRabbit.clip != null)
        {
            if (ZvukRabbit.isPlaying == false)
            {
                ZvukRabbit.Play();
            }
        }
    }

    public static void VevericaPlay()
    {
        if (ZvukSquirrel.clip != null)
        {
            if (ZvukSquirrel.isPlaying == false)
            {
                ZvukSquirrel.Play();
            }
        }
    }

    public static void VukPlay()
    {
        if (ZvukWolf.clip != null)
        {
            if (ZvukWolf.isPlaying == false)
            {
                ZvukWolf.Play();
            }
        }
    }

    public static void SlepiMisVoicePlay()
    {
        if (ZvukBatVoice.clip != null)
        {
            if (ZvukBatVoice.isPlaying == false)
            {
                ZvukBatVoice.Play();
            }
        }
    }

    public static void MedvedVoicePlay()
    {
        if (ZvukBearVoice.clip != null)
        {
            if (ZvukBearVoice.isPlaying == false)
            {
                ZvukBearVoice.Play();
            }
        }
    }

    public static void JelenVoicePlay()
    {
        if (ZvukDeerVoice.clip != null)
        {
            if (ZvukDeerVoice.isPlaying == false)
            {
                ZvukDeerVoice.Play();
            }
        }
    }

    public static void OraoVoicePlay()
    {
        if (ZvukEagleVoice.clip != null)
        {
            if (ZvukEagleVoice.isPlaying == false)
            {
                ZvukEagleVoice.Play();
            }
        }
    }

    public static void JezVoicePlay()
    {
        if (ZvukHedgehogVoice.clip != null)
        {
            if (ZvukHedgehogVoice.isPlaying == false)
            {
                ZvukHedgehogVoice.Play();
            }
        }
    }

    public static void LosVoicePlay()
    {
        if (ZvukMooseVoice.clip != null)
        {
            if (ZvukMooseVoice.isPlaying == false)
            {
                ZvukMooseVoice.Play();
            }
        }
    }

    public static void SovaVoicePlay()
    {
        if (ZvukOwlVoice.clip != null)
        {
            if (ZvukOwlVoice.isPlaying == false)
            {
                ZvukOwlVoice.Play();
            }
        }
    }

    public static void ZecVoicePlay()
    {
        if (ZvukRabbitVoice.clip != null)
        {
            if (ZvukRabbitVoice.isPlaying == false)
            {
                ZvukRabbitVoice.Play();
            }
        }
    }

    public static void VevericaVoicePlay()
    {
        if (ZvukSquirrelVoice.clip != null)
        {
            if (ZvukSquirrelVoice.isPlaying == false)
            {
                ZvukSquirrelVoice.Play();
            }
        }
    }

    public static void VukVoicePlay()
    {
        if (ZvukWolfVoice.clip != null)
        {
            if (ZvukWolfVoice.isPlaying == false)
            {
                ZvukWolfVoice.Play();
            }
        }
    }

    public static void KrabaPlay()
    {
        if (ZvukCrab.clip != null)
        {
            if (ZvukCrab.isPlaying == false)
            {
                ZvukCrab.Play();
            }
        }
    }

    public static void DelfinPlay()
    {
        if (ZvukDolphin.clip != null)
        {
            if (ZvukDolphin.isPlaying == false)
            {
                ZvukDolphin.Play();
            }
        }
    }

    public static void MeduzaPlay()
    {
        if (ZvukJellyfish.clip != null)
        {
            if (ZvukJellyfish.isPlaying == false)
            {
                ZvukJellyfish.Play();
            }
        }
    }

    public static void OktopodPlay()
    {
        if (ZvukOctopus.clip != null)
        {
            if (ZvukOctopus.isPlaying == false)
            {
                ZvukOctopus.Play();
            }
        }
    }

    public static void MorskiKonjicPlay()
    {
        if (ZvukSeahorse.clip != null)
        {
            if (ZvukSeahorse.isPlaying == false)
            {
                ZvukSeahorse.Play();
            }
        }
    }

    public static void FokaPlay()
    {
        if (ZvukSeal.clip != null)
        {
            if (ZvukSeal.isPlaying == false)
            {
                ZvukSeal.Play();
            }
        }
    }

    public static void MorskaKornjacaPlay()
    {
        if (ZvukSeaTurtle.clip != null)
        {
            if (ZvukSeaTurtle.isPlaying == false)
            {
                ZvukSeaTurtle.Play();
            }
        }
    }

    public static void AjkulaPlay()
    {
        if (ZvukShark.clip != null)
        {
            if (ZvukShark.isPlaying == false)
            {
                ZvukShark.Play();
            }
        }
    }

    public static void MorskaZvezdaPlay()
    {
        if (ZvukStarfish.clip != null)
        {
            if (ZvukStarfish.isPlaying == false)
            {
                ZvukStarfish.Play();
            }
        }
    }

    public static void KitPlay()
    {
        if (ZvukWhale.clip != null)
        {
            if (ZvukWhale.isPlaying == false)
            {
                ZvukWhale.Play();
            }
        }
    }

    public static void KrabaVoicePlay()
    {
        if (ZvukCrabVoice.clip != null)
        {
            if (ZvukCrabVoice.isPlaying == false)
            {
                ZvukCrabVoice.Play();
            }
        }
    }

    public static void DelfinVoicePlay()
    {
        if (ZvukDolphinVoice.clip != null)
        {
            if (ZvukDolphinVoice.isPlaying == false)
            {
                ZvukDolphinVoice.Play();
            }
        }
    }

    public static void MeduzaVoicePlay()
    {
        if (ZvukJellyfishVoice.clip != null)
        {
            if (ZvukJellyfishVoice.isPlaying == false)
            {
                ZvukJellyfishVoice.Play();
            }
        }
    }

    public static void OktopodVoicePlay()
    {
        if (ZvukOctopusVoice.clip != null)
        {
            if (ZvukOctopusVoice.isPlaying == false)
            {
                ZvukOctopusVoice.Play();
            }
        }
    }

    public static void MorskiKonjicVoicePlay()
    {
        if (ZvukSeahorseVoice.clip != null)
        {
            if (ZvukSeahorseVoice.isPlaying == false)
            {
                ZvukSeahorseVoice.Play();
            }
        }
    }

    public static void FokaVoicePlay()
    {
        if (ZvukSealVoice.clip != null)
        {
            if (ZvukSealVoice.isPlaying == false)
            {
                ZvukSealVoice.Play();
            }
        }
    }

    public static void MorskaKornjacaVoicePlay()
    {
        if (ZvukSeaTurtleVoice.clip != null)
        {
            if (ZvukSeaTurtleVoice.isPlaying == false)
            {
                ZvukSeaTurtleVoice.Play();
            }
        }
    }

    public static void AjkulaVoicePlay()
    {
        if (ZvukSharkVoice.clip != null)
        {
            if (ZvukSharkVoice.isPlaying == false)
            {
                ZvukSharkVoice.Play();
            }
        }
    }

    public static void MorskaZvezdaVoicePlay()
    {
        if (ZvukStarfishVoice.clip != null)
        {
            if (ZvukStarfishVoice.isPlaying == false)
            {
                ZvukStarfishVoice.Play();
            }
        }
    }

    public static void KitVoicePlay()
    {
        if (ZvukWhaleVoice.clip != null)
        {
            if (ZvukWhaleVoice.isPlaying == false)
            {
                ZvukWhaleVoice.Play();
            }
        }
    }

    public static void BackgroundMusicPlay(int Tema)
    {
        if (Tema == 1)
        {
            if (FarmBackgroundMusic.isPlaying == false)
            {
                if (ForestBackgroundMusic.isPlaying == true)
                {
                    ForestBackgroundMusic.Stop();
                }
                else if (JungleBackgroundMusic.isPlaying == true)
                {
                    JungleBackgroundMusic.Stop();
                }
                else if (SeaBackgroundMusic.isPlaying == true)
                {
                    SeaBackgroundMusic.Stop();
                }

                FarmBackgroundMusic.Play();
            }
        }
        else if (Tema == 2)
        {
            if (ForestBackgroundMusic.isPlaying == false)
            {
                if (FarmBackgroundMusic.isPlaying == true)
                {
                    FarmBackgroundMusic.Stop();
                }
                else if (JungleBackgroundMusic.isPlaying == true)
                {
                    JungleBackgroundMusic.Stop();
                }
                else if (SeaBackgroundMusic.isPlaying == true)
                {
                    SeaBackgroundMusic.Stop();
                }

                ForestBackgroundMusic.Play();
            }
        }
        else if (Tema == 3)
        {
            if (JungleBackgroundMusic.isPlaying == false)
            {
                if (ForestBackgroundMusic.isPlaying == true)
                {
                    ForestBackgroundMusic.Stop();
                }
                else if (SeaBackgroundMusic.isPlaying == true)
                {
                    SeaBackgroundMusic.Stop();
                }
                else if (FarmBackgroundMusic.isPlaying == true)
                {
                    FarmBackgroundMusic.Stop();
                }

                JungleBackgroundMusic.Play();
            }
        }
        else if (Tema == 4)
        {
            if (SeaBackgroundMusic.isPlaying == false)
            {
                if (ForestBackgroundMusic.isPlaying == true)
                {
                    ForestBackgroundMusic.Stop();
                }
                else if (JungleBackgroundMusic.isPlaying == true)
                {
                    JungleBackgroundMusic.Stop();
                }
                else if (FarmBackgroundMusic.isPlaying == true)
                {
                    FarmBackgroundMusic.Stop();
                }

                SeaBackgroundMusic.Play();
            }
        }
    }

    public static void BackgroundMusicStop(int Tema)
    {
        if (Tema == 1)
        {
            FarmBackgroundMusic.Stop();
        }
        else if (Tema == 2)
        {
            ForestBackgroundMusic.Stop();
        }
        else if (Tema == 3)
        {
            JungleBackgroundMusic.Stop();
        }
        else if (Tema == 4)
        {
            SeaBackgroundMusic.Stop();
        }
    }

    public static IEnumerator Play_Farm()
    {
        if (FarmAnimals.clip != null)
        {
            yield return new WaitForSeconds(0.5f);
        }

        FarmAnimals.Play();
    }

    public static IEnumerator Play_Forest()
    {
        if (ForestAnimals.clip != null)
        {
            yield return new WaitForSeconds(0.5f);
        }

        ForestAnimals.Play();
    }

    public static IEnumerator Play_Jungle()
    {
        if (JungleAnimals.clip != null)
        {
            yield return new WaitForSeconds(0.5f);
        }

        JungleAnimals.Play();
    }

    public static IEnumerator Play_Sea()
    {
        if (SeaAnimals.clip != null)
        {
            yield return new WaitForSeconds(0.5f);
        }

        SeaAnimals.Play();
    }

    public static void ShowAction(string action)
    {

#if UNITY_ANDROID && !UNITY_EDITOR

        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {

                    //Call Android Method
                    jo.Call("ShowAd", action);
                }
            }
        }
        catch
        {
            Debug.Log("Greska u komunikaciji sa Androidom, poruka: " + action);
        }

#endif

    }
}
