/*
 * Paints this object's renderer with one of ten assigned textures according to the item_c choice
 * in Controller.player_object_01_item_c. Start applies the current choice once after a short
 * delay, then hands over to Update_Item. Update_Item polls every 0.01 seconds and, only while
 * Controller.can_play is false, re-reads the choice from PlayerPrefs and re-applies it. Textures
 * apply only when Controller.player_object is 1, and a value of 0 there is first replaced with 1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class item_c_update : MonoBehaviour
{
    public Texture item_c_01;
    public Texture item_c_02;
    public Texture item_c_03;
    public Texture item_c_04;
    public Texture item_c_05;
    public Texture item_c_06;
    public Texture item_c_07;
    public Texture item_c_08;
    public Texture item_c_09;
    public Texture item_c_10;
    private int material_number;
    [NonSerialized]
    public static int random_texture = 1;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.01f);
        // A player_object of 0 is written back as 1 so the texture block runs; this changes the
        // shared Controller field for every reader.
        if (Controller.player_object == 0)
            Controller.player_object = 1;
        if (Controller.player_object == 1)
        {
            // Values 1 to 10 pick item_c_01 to item_c_10, so 4 assigns item_c_04; any other value
            // matches no branch and leaves the texture as it was. Renderer.material gives this
            // renderer its own material copy, so objects sharing the original are not repainted.
            if (Controller.player_object_01_item_c == 1)
                GetComponent<Renderer>().material.mainTexture = item_c_01;
            if (Controller.player_object_01_item_c == 2)
                GetComponent<Renderer>().material.mainTexture = item_c_02;
            if (Controller.player_object_01_item_c == 3)
                GetComponent<Renderer>().material.mainTexture = item_c_03;
            if (Controller.player_object_01_item_c == 4)
                GetComponent<Renderer>().material.mainTexture = item_c_04;
            if (Controller.player_object_01_item_c == 5)
                GetComponent<Renderer>().material.mainTexture = item_c_05;
            if (Controller.player_object_01_item_c == 6)
                GetComponent<Renderer>().material.mainTexture = item_c_06;
            if (Controller.player_object_01_item_c == 7)
                GetComponent<Renderer>().material.mainTexture = item_c_07;
            if (Controller.player_object_01_item_c == 8)
                GetComponent<Renderer>().material.mainTexture = item_c_08;
            if (Controller.player_object_01_item_c == 9)
                GetComponent<Renderer>().material.mainTexture = item_c_09;
            if (Controller.player_object_01_item_c == 10)
                GetComponent<Renderer>().material.mainTexture = item_c_10;
        }
        // Update_Item continues as its own coroutine once Start finishes.
        StartCoroutine(Update_Item());
    }

    public virtual IEnumerator Update_Item()
    {
        while (true)
        {
            yield return new WaitForSeconds(0.01f);
            // During play the texture is left alone; outside play, a saved choice shows up within
            // about 0.01 seconds.
            if (!Controller.can_play)
            {
                // The stored key overwrites the shared Controller value on every pass; a missing
                // key reads 0 and applies no texture.
                Controller.player_object_01_item_c = PlayerPrefs.GetInt("player_object_01_item_c");
                if (Controller.player_object == 0)
                    Controller.player_object = 1;
                if (Controller.player_object == 1)
                {
                    if (Controller.player_object_01_item_c == 1)
                        GetComponent<Renderer>().material.mainTexture = item_c_01;
                    if (Controller.player_object_01_item_c == 2)
                        GetComponent<Renderer>().material.mainTexture = item_c_02;
                    if (Controller.player_object_01_item_c == 3)
                        GetComponent<Renderer>().material.mainTexture = item_c_03;
                    if (Controller.player_object_01_item_c == 4)
                        GetComponent<Renderer>().material.mainTexture = item_c_04;
                    if (Controller.player_object_01_item_c == 5)
                        GetComponent<Renderer>().material.mainTexture = item_c_05;
                    if (Controller.player_object_01_item_c == 6)
                        GetComponent<Renderer>().material.mainTexture = item_c_06;
                    if (Controller.player_object_01_item_c == 7)
                        GetComponent<Renderer>().material.mainTexture = item_c_07;
                    if (Controller.player_object_01_item_c == 8)
                        GetComponent<Renderer>().material.mainTexture = item_c_08;
                    if (Controller.player_object_01_item_c == 9)
                        GetComponent<Renderer>().material.mainTexture = item_c_09;
                    if (Controller.player_object_01_item_c == 10)
                        GetComponent<Renderer>().material.mainTexture = item_c_10;
                }
            }
        }
    }
}
