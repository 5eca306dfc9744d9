/*
 * Declares the shared enumerations for game flow, island and ship events, tutorial steps, items,
 * missions, UI and character emotions; it holds no logic, only named values.
 */
using UnityEngine;

/// <summary>
/// EGS_None is 0, so an unassigned GameState field reads as EGS_None.
/// </summary>
public enum GameState
{
    EGS_None,
    EGS_Auth,
    EGS_LoadCloud,
    EGS_Load,
    EGS_Init,
    EGS_Gameplay,
    EGS_Opening,
    EGS_Newbie,
}

public enum AutoSaveState
{
    None,
    GameController,
    UISetting,
}

public enum TimeLineEvent
{
    Default,
    HotelEvent,
    MeteorEvent,
    ApeEvent,
    TourGroupEvent,
    ForestDecline,
    GrasslandDecline,
    BushDecline,
    LakeDisappear,
    LakeAppear,
    GrasslandGrow,
    BushGrow,
    ForestGrow,
    NewMonster,
}

public enum IslandEventType
{
    None,
    TourGroup,
    Hotel,
    MeteorFire,
    Ape,
    MonsterHunter,
    NatureReserve,
    LakeExperiment,
    Gardener,
}

/// <summary>
/// Names match IslandEventType but values differ from Ape on: Ape is 3 here and 4 there, so casting
/// between the two enums by number mismatches.
/// </summary>
public enum ShipEventType
{
    None,
    TourGroup,
    Hotel,
    Ape,
    MonsterHunter,
    Recycle,
    Composition,
    GoodShip,
    Gardener,
}

public enum TourGroupDestination
{
    None,
    SmallIsland,
    LeftBeach,
    LeftPlain,
    MiddleLack,
    MiddlePlain,
    RightBeach,
    RightPlain,
}

public enum NewbieStepType
{
    /// <summary>
    /// The explicit 0 makes each later step one more than the last, so Step6_End is 6.
    /// </summary>
    Step0_None = 0,
    Step1_WaitClickCloud,
    Step2_GainEnergy,
    Step3_Rain,
    Step4_TimeSpeed,
    Step5_CollectAnimal,
    Step6_End,
}

public enum ERROR_CODE
{
    /// <summary>
    /// SUCCESS is 0 and therefore also the default value of an ERROR_CODE.
    /// </summary>
    SUCCESS,
    NOT_FOUND,
    ENERGY_NOT_ENOUGH,
    WRONG_STATE,
    HOTEL_EFFECT,
    UPPERBOUND,
    LOWERBOUND,
    RESERVE,
    NOT_CENTER,
    UNKNOW,
};

public enum GrantState { Internet, AccessNetwork, WriteExternalStorage, ReadExternalStorage }

public enum RoleActionType { Idle, Move, }

public enum MonsterState
{
    /// <summary>
    /// Numbering starts at 1, so default(MonsterState), which is 0, matches no named member.
    /// </summary>
    Undiscover = 1,
    Appear,
    Disappear,
    Discover,
    Extinct,
}

public enum ADRewardType
{
    Diamond,
    Energy,
    SuperEnergy,
}


/// <summary>
/// Diamond is 10 and Energy 11 here, while ItemFunctionType gives them 8 and 9, so these enums
/// cannot be cast into each other.
/// </summary>
public enum Item
{
    Gift,
    Hat,
    Scarf,
    Stick,
    Carrot,
    Buttons,
    Souls,
    XmasFlower,
    RainForestXmasTree,
    ForestXmasTree,
    Diamond,
    Energy,
};

public enum ItemFunctionType
{
    None,
    Poison,
    Meteor,
    DNARestore,
    DNARecover,
    Cleaner,
    RedEnvelope,
    FireWorks,
    Diamond,
    Energy,
    Letter,
    Conch,
};

public enum TileGroundEffectType
{
    MeteorFire,
    Hotel,
    Ape,
    Reserve,
    Fire,
};

public enum LittleSomethingType
{
    None,
    RubberDuck,
    Can,
    Cup,
    Television,
    Robot,
    /// <summary>
    /// MAX is 6, one past Robot, and equals the number of members before it.
    /// </summary>
    MAX,
};

public enum MissionType
{
    None,
    Bottle,
    LittleSomething,
    FindAnimal,
    Letter,
    FinalLetter,
    RedEnvelope,
    Recover,
    Conch,
    /// <summary>
    /// MAX is 9, one past Conch.
    /// </summary>
    MAX,
};

public enum UIDisplayType
{
    Normal,
    PopUp,
    Unique,
}

public enum CloudEmotion{
    Sleep,
    Normal,
    Talk,
    Hello,
    PointLeft,
    YeahPose,
    PointRight,
}

public enum EmotionType
{
    ExclamationMark,
    Skull,
    Love,
    Sad,
    Happy,
    Food,
    Ground,
    Nocomment,
    Smile,
    Science
}

public enum AchievementFlag
{
    /// <summary>
    /// Starting at 1 puts Geologist_Seaside at 9.
    /// </summary>
    Geologist_Glassland = 1,
    Geologist_HighGlassland,
    Geologist_Bush,
    Geologist_Forest,
    Geologist_SmallForest,
    Geologist_RainForest,
    Geologist_Snow,
    Geologist_River,
    Geologist_Seaside,
}

public enum UITAG
{
    TextPopUp,
    Setting,
}

public enum ControlState
{
    ECS_None,
    ECS_DecorationObject,
}

public enum AnalyticsEventCategory
{
    Xmas,
}
