/*
 * Marks which of ten levels is selected on a level-select screen by switching on exactly one pair
 * of UI images out of twenty. When the component starts, Start reads the integer stored under the
 * PlayerPrefs key "LevelPassed", enables the matching pair and writes the matching caption into
 * levelSelectText. After that, the ten public onBtn handlers, one per level, move the selection to
 * another pair whenever UI events call them. The only state is the Image and Text references
 * assigned in the Inspector plus the stored integer, so the handlers can be called in any order
 * and any number of times.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every reference below is public so it can be assigned in the Inspector; none is looked up in
/// code. A missing assignment therefore only shows up at run time, when Start or a handler
/// dereferences it and throws. The class keeps two parallel rows of ten images, indexed 01 to 10,
/// in step: whenever slot N is enabled in one row, slot N is enabled in the other and the other
/// eighteen images are disabled.
/// </summary>
public class SpriteButton : MonoBehaviour {

    /// <summary>
    /// First row of ten images. Slot N belongs to level N, so image01 answers to stored value 0 and
    /// to onBtn01. Each case of Start and each handler leaves exactly one of these ten enabled.
    /// </summary>
    public Image image01;
    public Image image02;
    public Image image03;
    public Image image04;
    public Image image05;
    public Image image06;
    public Image image07;
    public Image image08;
    public Image image09;
    public Image image10;

    /// <summary>
    /// Second row, paired slot for slot with the first: topImageN is switched on and off in the
    /// same call as imageN. Adding an eleventh level means adding a slot to both rows and to every
    /// case and handler, or the rows fall out of step.
    /// </summary>
    public Image topImage01;
    public Image topImage02;
    public Image topImage03;
    public Image topImage04;
    public Image topImage05;
    public Image topImage06;
    public Image topImage07;
    public Image topImage08;
    public Image topImage09;
    public Image topImage10;

    /// <summary>
    /// Holds the value read from PlayerPrefs. It is written once in Start and read only by the
    /// switch right after it, so it never reflects later button presses.
    /// </summary>
    private int imageLevelPassed;
    /// <summary>
    /// Caption set only by Start; the onBtn handlers leave its text as it was.
    /// </summary>
    public Text levelSelectText;

    // Use this for initialization
    void Start () {

        // PlayerPrefs.GetInt returns 0 when the key has never been stored, so a first run falls
        // into case 0 and selects level 1. Whatever integer was last stored under this key,
        // including negative or large values, comes back unchanged.
        imageLevelPassed = PlayerPrefs.GetInt("LevelPassed");

        // Maps stored value k to slot k+1 for k from 0 to 9, and maps 10 to slot 10 as well. A
        // value outside 0 to 10, such as -1 or 11, matches no case and there is no default branch.
        // In that case every image keeps the enabled state it had in the scene and levelSelectText
        // keeps its text.
        switch (imageLevelPassed)
        {
            // Stored value 0, which is also what a missing key gives: level 1 is selected.
            case 0:
                // GetComponent<Image>() finds the Image component on the same GameObject as the
                // referenced Image and sets its enabled flag. Disabling an Image stops it drawing
                // but leaves its GameObject active. Every slot is written explicitly, so the
                // result does not depend on how the scene was saved.
                image01.GetComponent<Image>().enabled = true;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                // The top row gets the same pattern, slot 01 on and the other nine off, so both
                // rows agree before the caption is set.
                topImage01.GetComponent<Image>().enabled = true;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                // The caption uses the one-based level number, one more than the stored value 0.
                levelSelectText.text = "Level 1 Selected";
                break;

            // Worked example: with 1 stored, image02 and topImage02 are the only two images
            // enabled and the caption reads Level 2 Selected.
            case 1:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = true;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = true;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 2 Selected";
                break;

            // Stored 2 selects the third slot pair. The pattern is the same as in the cases above,
            // shifted one place down each row.
            case 2:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = true;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = true;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 3 Selected";
                break;

            // Trace for 3: image04 and topImage04 turn on, the other eighteen turn off, and the
            // caption becomes Level 4 Selected.
            case 3:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = true;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = true;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 4 Selected";
                break;

            // Stored 4 selects slot 05 in both rows and shows Level 5 Selected.
            case 4:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = true;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = true;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 5 Selected";
                break;

            // Stored 5 goes to the slot 06 pair and Level 6 Selected. The single true value moves
            // down one line in each row per case.
            case 5:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = true;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = true;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 6 Selected";
                break;

            // Stored 6 goes to slot 07 in both rows.
            case 6:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = true;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = true;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 7 Selected";
                break;

            // Stored 7 goes to slot 08 in both rows and shows Level 8 Selected.
            case 7:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = true;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = true;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 8 Selected";
                break;

            // Stored 8 goes to slot 09 and Level 9 Selected, still following the rule slot =
            // stored value + 1.
            case 8:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = true;
                image10.GetComponent<Image>().enabled = false;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = true;
                topImage10.GetComponent<Image>().enabled = false;

                levelSelectText.text = "Level 9 Selected";
                break;

            // Stored 9 reaches the last slot pair, image10 and topImage10, with caption Level 10
            // Selected.
            case 9:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = true;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = true;

                levelSelectText.text = "Level 10 Selected";
                break;

            // Stored 10 has no eleventh slot to go to, so this case sets exactly the same twenty
            // flags as case 9.
            case 10:
                image01.GetComponent<Image>().enabled = false;
                image02.GetComponent<Image>().enabled = false;
                image03.GetComponent<Image>().enabled = false;
                image04.GetComponent<Image>().enabled = false;
                image05.GetComponent<Image>().enabled = false;
                image06.GetComponent<Image>().enabled = false;
                image07.GetComponent<Image>().enabled = false;
                image08.GetComponent<Image>().enabled = false;
                image09.GetComponent<Image>().enabled = false;
                image10.GetComponent<Image>().enabled = true;

                topImage01.GetComponent<Image>().enabled = false;
                topImage02.GetComponent<Image>().enabled = false;
                topImage03.GetComponent<Image>().enabled = false;
                topImage04.GetComponent<Image>().enabled = false;
                topImage05.GetComponent<Image>().enabled = false;
                topImage06.GetComponent<Image>().enabled = false;
                topImage07.GetComponent<Image>().enabled = false;
                topImage08.GetComponent<Image>().enabled = false;
                topImage09.GetComponent<Image>().enabled = false;
                topImage10.GetComponent<Image>().enabled = true;

                // Same caption string as case 9, so neither the images nor the text can tell a
                // stored 9 from a stored 10.
                levelSelectText.text = "Level 10 Selected";
                break;
        }
    }

    // Update is called once per frame
    void Update () {

	}

    /// <summary>
    /// Moves the selection to level 1 and produces the same twenty flags as case 0 of Start,
    /// without touching the caption. Being public, void and parameterless, this handler and the
    /// other nine can be picked as a UI Button's OnClick target in the Inspector. Nothing in this
    /// class calls them itself.
    /// </summary>
    public void onBtn01()
    {
        // Nothing in the handlers writes PlayerPrefs, so the next Start reads the previously
        // stored value again, not the slot chosen here.
        image01.GetComponent<Image>().enabled = true;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        // The top row mirrors the first: slot 01 on, the other nine off.
        topImage01.GetComponent<Image>().enabled = true;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 2 handler, giving the same end state as case 1 of Start.
    /// </summary>
    public void onBtn02()
    {
        // The chosen slot is set first and the others after it. Each of the ten is assigned
        // exactly once in the same call, so the order has no visible effect and can be rearranged
        // freely.
        image02.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        // The top row repeats the choice at slot 02 so both rows stay paired.
        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = true;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 3 handler. Afterwards image03 and topImage03 are the only enabled images of the
    /// twenty, whatever was enabled before.
    /// </summary>
    public void onBtn03()
    {
        image03.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = true;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Calling this twice in a row changes nothing the second time, because every flag is assigned
    /// an absolute value rather than toggled.
    /// </summary>
    public void onBtn04()
    {
        image04.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = true;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 5 handler, giving the same end state as Start with stored value 4.
    /// </summary>
    public void onBtn05()
    {
        image05.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = true;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 6 handler. Calling it after onBtn02, for example, turns image02 and topImage02 off and
    /// turns image06 and topImage06 on in one call.
    /// </summary>
    public void onBtn06()
    {
        image06.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = true;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 7 handler. If any reference in either row is unassigned or destroyed, the call throws
    /// partway through, and the slots assigned before that point stay changed.
    /// </summary>
    public void onBtn07()
    {
        image07.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = true;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 8 handler, giving the same end state as case 7 of Start.
    /// </summary>
    public void onBtn08()
    {
        image08.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = true;
        topImage09.GetComponent<Image>().enabled = false;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 9 handler, giving the same end state as case 8 of Start.
    /// </summary>
    public void onBtn09()
    {
        image09.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image10.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = true;
        topImage10.GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Level 10 handler, giving the end state that cases 9 and 10 of Start share.
    /// </summary>
    public void onBtn10()
    {
        image10.GetComponent<Image>().enabled = true;
        image01.GetComponent<Image>().enabled = false;
        image02.GetComponent<Image>().enabled = false;
        image03.GetComponent<Image>().enabled = false;
        image04.GetComponent<Image>().enabled = false;
        image05.GetComponent<Image>().enabled = false;
        image06.GetComponent<Image>().enabled = false;
        image07.GetComponent<Image>().enabled = false;
        image08.GetComponent<Image>().enabled = false;
        image09.GetComponent<Image>().enabled = false;

        topImage01.GetComponent<Image>().enabled = false;
        topImage02.GetComponent<Image>().enabled = false;
        topImage03.GetComponent<Image>().enabled = false;
        topImage04.GetComponent<Image>().enabled = false;
        topImage05.GetComponent<Image>().enabled = false;
        topImage06.GetComponent<Image>().enabled = false;
        topImage07.GetComponent<Image>().enabled = false;
        topImage08.GetComponent<Image>().enabled = false;
        topImage09.GetComponent<Image>().enabled = false;
        // Last flag of the top row; after this line exactly one image in each row is enabled, both
        // at slot 10.
        topImage10.GetComponent<Image>().enabled = true;
    }
}
