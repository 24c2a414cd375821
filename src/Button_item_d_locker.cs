/*
 * Gates the ten item_d slots behind a one-time purchase, with one locker object per slot. Ten
 * static flags, shared by all instances, mirror PlayerPrefs keys of the same names. A flag of 1
 * means unlocked, and a key never written reads as 0, so its slot stays locked. The Start loop
 * re-reads every key each second and destroys this locker once its own slot reads 1, while Unlock
 * charges the price, sets and saves the flag, and destroys the locker straight away. Which slot an
 * instance serves is decided only by its object name, locker_01 through locker_10.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Button_item_d_locker : MonoBehaviour
{
    private int locker_item_d;
    [NonSerialized]
    public static int locker_item_d_01;
    [NonSerialized]
    public static int locker_item_d_02;
    [NonSerialized]
    public static int locker_item_d_03;
    [NonSerialized]
    public static int locker_item_d_04;
    [NonSerialized]
    public static int locker_item_d_05;
    [NonSerialized]
    public static int locker_item_d_06;
    [NonSerialized]
    public static int locker_item_d_07;
    [NonSerialized]
    public static int locker_item_d_08;
    [NonSerialized]
    public static int locker_item_d_09;
    [NonSerialized]
    public static int locker_item_d_10;
    /// <summary>
    /// Cost per unlock; held as a float for the comparison with Controller.money and truncated to
    /// int for the subtraction.
    /// </summary>
    private float price;

    public Button_item_d_locker()
    {
        locker_item_d = 1;
        price = 5000;
    }

    /// <summary>
    /// Polls every second until the object is gone, so a slot flagged elsewhere removes this locker
    /// within about a second.
    /// </summary>
    public virtual IEnumerator Start()
    {
        while (true)
        {
            locker_item_d_01 = PlayerPrefs.GetInt("locker_item_d_01");
            locker_item_d_02 = PlayerPrefs.GetInt("locker_item_d_02");
            locker_item_d_03 = PlayerPrefs.GetInt("locker_item_d_03");
            locker_item_d_04 = PlayerPrefs.GetInt("locker_item_d_04");
            locker_item_d_05 = PlayerPrefs.GetInt("locker_item_d_05");
            locker_item_d_06 = PlayerPrefs.GetInt("locker_item_d_06");
            locker_item_d_07 = PlayerPrefs.GetInt("locker_item_d_07");
            locker_item_d_08 = PlayerPrefs.GetInt("locker_item_d_08");
            locker_item_d_09 = PlayerPrefs.GetInt("locker_item_d_09");
            locker_item_d_10 = PlayerPrefs.GetInt("locker_item_d_10");
            // Each test pairs one name with one flag; locker_08 is destroyed only when
            // locker_item_d_08 equals exactly 1.
            if (transform.name == "locker_01" && locker_item_d_01 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_02" && locker_item_d_02 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_03" && locker_item_d_03 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_04" && locker_item_d_04 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_05" && locker_item_d_05 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_06" && locker_item_d_06 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_07" && locker_item_d_07 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_08" && locker_item_d_08 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_09" && locker_item_d_09 == 1)
                Destroy(gameObject);
            if (transform.name == "locker_10" && locker_item_d_10 == 1)
                Destroy(gameObject);
            yield return new WaitForSeconds(1);
        }
    }

    public virtual void Unlock()
    {
        // The comparison is inclusive: money of exactly 5000 succeeds and leaves 0.
        if (Controller.money >= price)
        {
            Controller.money -= (int)price;
            PlayerPrefs.SetInt("money", Controller.money);
            GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
            // Only the flag of this locker's own slot changes; the other nine keep the values last
            // loaded by Start.
            if (transform.name == "locker_01")
                locker_item_d_01 = 1;
            if (transform.name == "locker_02")
                locker_item_d_02 = 1;
            if (transform.name == "locker_03")
                locker_item_d_03 = 1;
            if (transform.name == "locker_04")
                locker_item_d_04 = 1;
            if (transform.name == "locker_05")
                locker_item_d_05 = 1;
            if (transform.name == "locker_06")
                locker_item_d_06 = 1;
            if (transform.name == "locker_07")
                locker_item_d_07 = 1;
            if (transform.name == "locker_08")
                locker_item_d_08 = 1;
            if (transform.name == "locker_09")
                locker_item_d_09 = 1;
            if (transform.name == "locker_10")
                locker_item_d_10 = 1;
            // Every key is written back from the shared statics, so their current values become
            // the saved state of all ten item_d slots.
            PlayerPrefs.SetInt("locker_item_d_01", locker_item_d_01);
            PlayerPrefs.SetInt("locker_item_d_02", locker_item_d_02);
            PlayerPrefs.SetInt("locker_item_d_03", locker_item_d_03);
            PlayerPrefs.SetInt("locker_item_d_04", locker_item_d_04);
            PlayerPrefs.SetInt("locker_item_d_05", locker_item_d_05);
            PlayerPrefs.SetInt("locker_item_d_06", locker_item_d_06);
            PlayerPrefs.SetInt("locker_item_d_07", locker_item_d_07);
            PlayerPrefs.SetInt("locker_item_d_08", locker_item_d_08);
            PlayerPrefs.SetInt("locker_item_d_09", locker_item_d_09);
            PlayerPrefs.SetInt("locker_item_d_10", locker_item_d_10);
            // Destroying now hides the locker immediately, without waiting for the next poll in
            // Start.
            Destroy(gameObject);
        }
        else
        {
            // Without enough money, the refusal sound plays and the Shop object is messaged;
            // DontRequireReceiver suppresses the error if no matching method exists.
            GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
            GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
        }
    }
}
