/*
 * Carries the ball (this GameObject's parent) in one hand of a named player rig, and keeps doing
 * so in edit mode as well. Init_Player turns a player name into that player's skin mesh through
 * GameObject.Find. Init_Hand then finds eleven hand and finger bones under the mesh and places
 * ballPosition at an offset from the hand bone. On each LateUpdate while a player is set, the
 * bones of the "R" or "L" hand get fixed poses, ballPosition is placed again, and Update_Ball
 * copies that pose onto the parent. Reset and ExitPlayer drop the player.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class BallInHand : MonoBehaviour
{ 
    /// <summary>
    /// The skin mesh found by Init_Player; its parent's name and its own name form the start of
    /// every bone path in Init_Hand.
    /// </summary>
    public GameObject objPlayer;
    /// <summary>
    /// Eleven bones built by Init_Hand: index 0 is the hand, and the pairs 1–2, 3–4, 5–6, 7–8 and
    /// 9–10 are the outer and inner joints of each finger.
    /// </summary>
    public GameObject[] rotHand;
    /// <summary>
    /// Helper placed at a fixed offset in the hand bone's local space; its world position becomes
    /// the ball's position.
    /// </summary>
    public GameObject ballPosition;

    public string currentPlayer;
    /// <summary>
    /// Expected to be "R" or "L"; with any other value LateUpdate poses no bones but still calls
    /// Update_Ball.
    /// </summary>
    public string currentHand;
    /// <summary>
    /// While this is none, LateUpdate does nothing and the ball is left where it was.
    /// </summary>
    public PlayerName currentPlayerName;

    /// <summary>
    /// Init_Player builds Find paths from these names via ToString, so they must match the root
    /// GameObject names in the scene exactly.
    /// </summary>
    public enum PlayerName
    {
        none,
        AbwehrTW,
        Abwehr_1,
        Abwehr_2,
        Abwehr_3,
        Abwehr_4,
        Abwehr_5,
        AngriffTW,
        Angriff_1,
        Angriff_2,
        Angriff_3,
        Angriff_4,
        Angriff_5
    };

    public enum PlayerActiveHand
    {
        right,
        left
    }

    void Awake()
    {
        Reset();
    }

    void LateUpdate()
    {
        // The hand is posed first because Update_Ball reads ballPosition, which UpdateR_Hand and
        // UpdateL_Hand have only just set.
        if (currentPlayerName != PlayerName.none)
        {
            if (currentHand == "R")
                UpdateR_Hand();

            if (currentHand == "L")
                UpdateL_Hand();

            Update_Ball();
        }
    }

    public void Reset()
    {
        currentPlayerName = PlayerName.none;
        objPlayer = null;
        currentPlayer = "";
        currentHand = "";
        // Besides clearing the player, this moves the ball's parent to the world origin, where it
        // stays until a player is set again.
        gameObject.transform.parent.transform.position = Vector3.zero;
    }

    // public methods
    public void Init_Player(string player, string hand)
    {
        // Enum.Parse is case-sensitive and throws on a name that is not a PlayerName, so the state
        // is cleared before a bad name can stop the call.
        Reset();

        PlayerName PN = (PlayerName)Enum.Parse(typeof(PlayerName), player);
        // This must be set before the enum overload runs, because Init_Hand reads currentHand.
        currentHand = hand;
        Init_Player(PN);
    }

    public void Init_Player(PlayerName pn)
    {
        currentPlayerName = pn;
        if (pn == PlayerName.none)
            return;

        currentPlayer = currentPlayerName.ToString();

        GameObject gObj = null;
        // Goalkeepers use a different mesh; for example, Angriff_3 gives "Angriff_3/spieler_haut"
        // and AngriffTW gives "AngriffTW/torwart_haut".
        if (pn.ToString() == "AbwehrTW" || pn.ToString() == "AngriffTW")
            gObj = GameObject.Find(pn.ToString() + "/torwart_haut");
        else
            gObj = GameObject.Find(pn.ToString() + "/spieler_haut");

        // If the mesh is not found, objPlayer stays null and the player is let go again, so
        // LateUpdate does not reach Update_Ball, which reads objPlayer.
        if (gObj != null)
        {
            objPlayer = gObj;
            Init_Hand(currentHand);
        }
        else
            ExitPlayer();
    }

    /// <summary>
    /// Unlike Reset, this leaves objPlayer, rotHand and the parent's position as they were; it only
    /// stops LateUpdate from acting.
    /// </summary>
    public void ExitPlayer()
    {
        currentPlayerName = PlayerName.none;
        currentPlayer = "";
    }


    /// <summary>
    /// Rebuilds the bone array when objPlayer now sits under a root whose name differs from
    /// currentPlayer, and keeps the current hand.
    /// </summary>
    void CheckCorrectPlayer()
    {
        if (rotHand[1] == null)
            return;

        string actPlayer = objPlayer.transform.parent.name;

        if (currentPlayer != actPlayer)
        {
            currentPlayer = actPlayer;
            Init_Hand(currentHand);
        }
    }

    /// <summary>
    /// The position comes from ballPosition, but the rotation comes straight from the hand bone.
    /// </summary>
    void Update_Ball()
    {
        if (ballPosition == null)
            return;

        string actPlayer = objPlayer.transform.parent.name;
        gameObject.transform.parent.transform.position = ballPosition.transform.position;
        gameObject.transform.parent.transform.rotation = rotHand[0].transform.rotation;
    }
    #region automa UpdateHand
    /// <summary>
    /// Sets fixed local angles on every bone each frame, so this holding pose overrides whatever
    /// pose the bones had before LateUpdate. It then puts ballPosition on the hand and shifts it in
    /// the hand's local axes. If any bone is missing, the exception makes Init_Hand look the bones
    /// up again, and the pose is tried again on the next frame.
    /// </summary>
    private void UpdateR_Hand()
    {
        try
        {
            rotHand[0].transform.localEulerAngles = new Vector3(85.43867f, 271.0808f, 270.5715f);
            rotHand[1].transform.localEulerAngles = new Vector3(294.545f, 71.36621f, 330.5526f);
            rotHand[2].transform.localEulerAngles = new Vector3(6.137374f, 2.635838f, 336.4425f);
            rotHand[3].transform.localEulerAngles = new Vector3(1.870751f, 6.73366f, 341.9572f);
            rotHand[4].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 329.4778f);
            rotHand[5].transform.localEulerAngles = new Vector3(0.045623f, 0.0f, 341.4932f);
            rotHand[6].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 325.4149f);
            rotHand[7].transform.localEulerAngles = new Vector3(358.4005f, 355.0784f, 341.56f);
            rotHand[8].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 323.0369f);
            rotHand[9].transform.localEulerAngles = new Vector3(357.9242f, 353.6474f, 341.6059f);
            rotHand[10].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 325.5556f);
            ballPosition.transform.position = rotHand[0].transform.position;
            ballPosition.transform.rotation = rotHand[0].transform.rotation;
            ballPosition.transform.Translate(-0.082f, 0.101f, 0.0037f);
        }
        catch (Exception)
        {
            Init_Hand("R");
        }
    }
    private void UpdateL_Hand()
    {
        try
        {
            // Mirrored pose for the left hand; the ball offset differs only on x (-0.1 instead of
            // -0.082).
            rotHand[0].transform.localEulerAngles = new Vector3(265.43866f, 91.0808f, 270.5715f);
            rotHand[1].transform.localEulerAngles = new Vector3(427.9537f, 326.3461f, 367.2052f);
            rotHand[2].transform.localEulerAngles = new Vector3(337.9966f, 348.00256f, 321.0079f);
            rotHand[3].transform.localEulerAngles = new Vector3(347.23627f, 345.4646f, 346.3995f);
            rotHand[4].transform.localEulerAngles = new Vector3(4.298578f, 0.0f, 329.4778f);
            rotHand[5].transform.localEulerAngles = new Vector3(353.41553f, 357.74933f, 348.4314f);
            rotHand[6].transform.localEulerAngles = new Vector3(351.0991f, 359.15408f, 324.9442f);
            rotHand[7].transform.localEulerAngles = new Vector3(357.9402f, 357.0343f, 351.5579f);
            rotHand[8].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 323.0369f);
            rotHand[9].transform.localEulerAngles = new Vector3(5.8151f, 3.4357f, 349.7563f);
            rotHand[10].transform.localEulerAngles = new Vector3(0.0f, 0.0f, 325.5556f);
            ballPosition.transform.localPosition = Vector3.zero;
            ballPosition.transform.position = rotHand[0].transform.position;
            ballPosition.transform.rotation = rotHand[0].transform.rotation;
            ballPosition.transform.Translate(-0.1f, 0.101f, 0.0037f);
        }
        catch (Exception)
        {
            Debug.Log("Hand war null, erneutes setzen");
            Init_Hand("L");
        }
    }
    #endregion
    /// <summary>
    /// Builds each bone path from the root name, the mesh name and a Bip01 chain for the chosen
    /// side. For "L", bone 0 is "&lt;root&gt;/&lt;mesh&gt;/Bip01/…/Bip01 L Forearm/Bip01 L Hand".
    /// objPlayer must already be set.
    /// </summary>
    private void Init_Hand( string welche)
    {
        currentHand = welche;

        string strPath = objPlayer.transform.parent.name + "/";
        string strPath2 = "/Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 " + welche + " Clavicle/Bip01 " + welche + " UpperArm/Bip01 " + welche + " Forearm/";

        // The array is rebuilt on every call; GameObject.Find returns null for paths that are
        // missing or inactive, and the per-frame try/catch handles those nulls.
        rotHand = new GameObject[11];
        rotHand[0] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand");
        rotHand[1] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger0");
        rotHand[2] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger0/Bip01 " + welche + " Finger01");
        rotHand[3] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger1");
        rotHand[4] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger1/Bip01 " + welche + " Finger11");
        rotHand[5] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger2");
        rotHand[6] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger2/Bip01 " + welche + " Finger21");
        rotHand[7] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger3");
        rotHand[8] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger3/Bip01 " + welche + " Finger31");
        rotHand[9] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger4");
        rotHand[10] = GameObject.Find(strPath + objPlayer.name + strPath2 + "Bip01 " + welche + " Hand/Bip01 " + welche + " Finger4/Bip01 " + welche + " Finger41");

        // These offsets match the ones used each frame in UpdateR_Hand and UpdateL_Hand, so the
        // ball does not jump on the first LateUpdate.
        if (currentHand == "R")
        {
            ballPosition.transform.localPosition = Vector3.zero;
            ballPosition.transform.localEulerAngles = Vector3.zero;
            ballPosition.transform.position = rotHand[0].transform.position;
            ballPosition.transform.rotation = rotHand[0].transform.rotation;
            ballPosition.transform.Translate(-0.082f, 0.101f, 0.0037f);
        }
        else if (currentHand == "L")
        {
            ballPosition.transform.localPosition = Vector3.zero;
            ballPosition.transform.localEulerAngles = Vector3.zero;
            ballPosition.transform.position = rotHand[0].transform.position;
            ballPosition.transform.rotation = rotHand[0].transform.rotation;
            ballPosition.transform.Translate(-0.100f, 0.101f, 0.0037f);
        }

        // trick, Handposition wird erst nach einem Neustart des Objekts richtig gesetzt
        gameObject.SetActive(false);
        gameObject.SetActive(true);


    }
}
