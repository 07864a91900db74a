/*
 * Saves player progress to playerInfo.dat under the persistent data path as a binary record in a
 * fixed order. Save copies Economy and Statistics values into the s-fields and then into a
 * PlayerData, which writes them after a format marker. Load reads that record back into the
 * s-fields, then has Economy and Statistics pull their values from them. Saving loads in Awake and
 * saves on quit, and Economy also saves after each payday and hack.
 */
using UnityEngine;
using System.IO;

public class Saving : MonoBehaviour {
    private Economy economy;
    private Statistics stats;

    /// <summary>
    /// Staging copies of the saved values. Economy.LoadSave and Statistics.LoadSave read from
    /// these, not from the file.
    /// </summary>
    public int sDogeAmount;
    public int sFaucetClickerAmount;
    public int sHackerAmount;
    public int sMaxHackBonus;
    public int sMinHackBonus;
    public int sPaydayCountdownStartBonus;
    public int sHackingCountdownStartBonus;
    public bool sAreHackersUpgraded;
    public float sTotalTimePassedMin;
    public float sTotalTimePassedHours;
    public int sTotalDogeEarned;

	void Awake () {
        economy = GetComponent<Economy>();
        stats = GetComponent<Statistics>();
        Load();
	}

    public void Save() {
        // File.Create truncates an existing save, so the whole record is rewritten on each call.
        FileStream file = File.Create(Application.persistentDataPath + "/playerInfo.dat");
        PlayerData data = new PlayerData();

        // Live values are copied first, so the s-fields mirror the record about to be written.
        sDogeAmount = economy.dogeAmount;
        sFaucetClickerAmount = economy.faucetClickerAmount;
        sHackerAmount = economy.hackerAmount;
        sMaxHackBonus = economy.maxHackBonus;
        sMinHackBonus = economy.minHackBonus;
        sPaydayCountdownStartBonus = economy.paydayCountdownStartBonus;
        sHackingCountdownStartBonus = economy.hackingCountdownStartBonus;
        sAreHackersUpgraded = economy.areHackersUpgraded;
        sTotalTimePassedHours = stats.totalTimePassedHours;
        sTotalTimePassedMin = stats.totalTimePassedMin;
        sTotalDogeEarned = stats.totalDogeEarned;

        data.sDogeAmount = sDogeAmount;
        data.sFaucetClickerAmount = sFaucetClickerAmount;
        data.sMaxHackBonus = sMaxHackBonus;
        data.sMinHackBonus = sMinHackBonus;
        data.sHackerAmount = sHackerAmount;
        data.sHackingCountdownStartBonus = sHackingCountdownStartBonus;
        data.sPaydayCountdownStartBonus = sPaydayCountdownStartBonus;
        data.sAreHackersUpgraded = sAreHackersUpgraded;
        data.sTotalTimePassedHours = sTotalTimePassedHours;
        data.sTotalTimePassedMin = sTotalTimePassedMin;
        data.sTotalDogeEarned = sTotalDogeEarned;
        

        // Write flushes its writer but leaves the stream open, and closing it here completes the
        // file.
        data.Write(file);
        file.Close();
    }

    public void Load() {
        if (File.Exists(Application.persistentDataPath + "/playerInfo.dat")) {
            FileStream file = File.Open(Application.persistentDataPath + "/playerInfo.dat", FileMode.Open);
            PlayerData data = PlayerData.Read(file);
            file.Close();

            // A null result means the marker did not match or the file ended early, and Economy
            // and Statistics then keep their starting values.
            if (data == null) {
                return;
            }

            sDogeAmount = data.sDogeAmount;
            sFaucetClickerAmount = data.sFaucetClickerAmount;
            sHackerAmount = data.sHackerAmount;
            sMaxHackBonus = data.sMaxHackBonus;
            sMinHackBonus = data.sMinHackBonus;
            sHackingCountdownStartBonus = data.sHackingCountdownStartBonus;
            sPaydayCountdownStartBonus = data.sPaydayCountdownStartBonus;
            sAreHackersUpgraded = data.sAreHackersUpgraded;
            sTotalTimePassedHours = data.sTotalTimePassedHours;
            sTotalTimePassedMin = data.sTotalTimePassedMin;
            sTotalDogeEarned = data.sTotalDogeEarned;

            // Both calls read the s-fields just set, so the copies above must come first.
            economy.LoadSave();
            stats.LoadSave();

        }
    }

    void OnApplicationQuit()
    {
        Save();
    }
}

[System.Serializable]
public class PlayerData {
    /// <summary>
    /// Written before the fields and checked first on read, so a file in another layout is rejected
    /// rather than misread.
    /// </summary>
    private const int FormatMarker = 0x44484B31;

    public int sDogeAmount;
    public int sFaucetClickerAmount;
    public int sMaxHackBonus;
    public int sMinHackBonus;
    public int sHackerAmount;
    public int sPaydayCountdownStartBonus;
    public int sHackingCountdownStartBonus;
    public bool sAreHackersUpgraded;
    public float sTotalTimePassedMin;
    public float sTotalTimePassedHours;
    public int sTotalDogeEarned;

    /// <summary>
    /// The order of these writes is the file layout and must match Read exactly: a 4-byte marker,
    /// seven 4-byte ints, one 1-byte bool, two 4-byte floats and a final int, 45 bytes in all.
    /// </summary>
    public void Write(Stream stream) {
        BinaryWriter writer = new BinaryWriter(stream);
        writer.Write(FormatMarker);
        writer.Write(sDogeAmount);
        writer.Write(sFaucetClickerAmount);
        writer.Write(sMaxHackBonus);
        writer.Write(sMinHackBonus);
        writer.Write(sHackerAmount);
        writer.Write(sPaydayCountdownStartBonus);
        writer.Write(sHackingCountdownStartBonus);
        writer.Write(sAreHackersUpgraded);
        writer.Write(sTotalTimePassedMin);
        writer.Write(sTotalTimePassedHours);
        writer.Write(sTotalDogeEarned);
        // The writer is never disposed, so it is flushed here, and the caller owns and closes the
        // stream.
        writer.Flush();
    }

    public static PlayerData Read(Stream stream) {
        BinaryReader reader = new BinaryReader(stream);
        try {
            if (reader.ReadInt32() != FormatMarker) {
                return null;
            }

            PlayerData data = new PlayerData();
            data.sDogeAmount = reader.ReadInt32();
            data.sFaucetClickerAmount = reader.ReadInt32();
            data.sMaxHackBonus = reader.ReadInt32();
            data.sMinHackBonus = reader.ReadInt32();
            data.sHackerAmount = reader.ReadInt32();
            data.sPaydayCountdownStartBonus = reader.ReadInt32();
            data.sHackingCountdownStartBonus = reader.ReadInt32();
            data.sAreHackersUpgraded = reader.ReadBoolean();
            data.sTotalTimePassedMin = reader.ReadSingle();
            data.sTotalTimePassedHours = reader.ReadSingle();
            data.sTotalDogeEarned = reader.ReadInt32();
            return data;
        }
        catch (EndOfStreamException) {
            return null;
        }
    }
}
