/*
 * Holds the player's record and language. Awake loads the record from PlayerData.xml in the
 * persistent data folder when that file exists, and quitting or SaveRecord writes it back. After
 * loading, a new calendar day advances the login-reward day and the decoration view is marked for
 * redraw.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using UnityEngine;

public class Player : Singleton<Player>
{
    public PlayerData _playerData = new PlayerData();
    public SystemLanguage _CurrentLanguage = SystemLanguage.English;

    string RecordPath
    {
        get { return Path.Combine(Application.persistentDataPath, "PlayerData.xml"); }
    }

    void Awake()
    {
        if (File.Exists(RecordPath))
        {
            using (FileStream stream = File.OpenRead(RecordPath))
            {
                _playerData = (PlayerData)new DataContractSerializer(typeof(PlayerData)).ReadObject(stream);
            }
        }

        // Only dates are compared: a second start on the same day changes nothing, while any later
        // day, however many were missed, adds one reward day and reopens the claim.
        if (DateTime.Today > _playerData.LastLoginDate.Date)
        {
            _playerData.LoginRewardsDays++;
            _playerData.IsGetLoginRewards = false;
            _playerData.LastLoginDate = DateTime.Today;
        }

        DecorationViewManager.Instance.SetDecorationViewDirty();
    }

    public void gainGameCoin(int value)
    {
        _playerData.GameCoin += value;
    }

    public void gainEnergy(int value)
    {
        _playerData.Energy += value;
    }

    public void SaveRecord()
    {
        // The folder is created first so that saving works in a fresh location.
        Directory.CreateDirectory(Application.persistentDataPath);
        using (FileStream stream = File.Create(RecordPath))
        {
            new DataContractSerializer(typeof(PlayerData)).WriteObject(stream, _playerData);
        }
    }

    void OnApplicationQuit()
    {
        SaveRecord();
    }
}
