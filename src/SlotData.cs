/*
 * Drives one save-slot tile in the load menu. Init stores the sprite's and text's starting
 * colours. LoadData fills in the texts and the sprite frame from a SaveGameInfo. UpdateSlot fades
 * the tile by its vertical distance from the centre, picks grey or normal colours and turns the
 * matching slider on or off. FocusOn and FocusOff play the slot_focus animation forward or
 * backward.
 */
using UnityEngine;

public class SlotData : MonoBehaviour
{
    public SpriteText locationText;
    public SpriteText dateText;
    public Sprite slotSprite;
    
    public int slotId;
    public MenuScreen_3 menu;   
    public ViolettMenuScene.SaveGameInfo saveInfo;
    public bool isDisabled;

    private Color slotColor;
    private Color textColor;
    private Color disabledColor;

    private float alfa;

    public void Init(MenuScreen_3 menu)
    {
        this.menu = menu;
        slotColor = slotSprite.renderer.material.color;
        textColor = locationText.renderer.material.color;
        // Alpha is set later by UpdateSlot, so only the RGB channels matter here.
        disabledColor = new Color(0.23529412f, 0.23529412f, 0.23529412f, 1);

    }

    public void LoadData(ViolettMenuScene.SaveGameInfo saveInfo)
    {
        this.saveInfo = saveInfo;

        if (saveInfo.exists)
        {
            locationText.transform.localPosition = new Vector3(locationText.transform.localPosition.x, 0.8f, locationText.transform.localPosition.z);

            // The location's number builds both the localization key and the frame name: location
            // 4 gives "LEVEL4" and "3_LOC_4".
            byte locationNumber = (byte)saveInfo.location;

            locationText.Text = string.Format("{0}: {1}", Localization.current["LEVEL"], Localization.current[string.Format("LEVEL{0}", locationNumber)]);
            // The date is stored as a DateTime.ToBinary value. It is turned back into a DateTime
            // and shown in local time with the current language's format.
            dateText.Text = System.DateTime.FromBinary(saveInfo.date).ToLocalTime().ToString(Localization.current.dateFormat, Localization.current.cultureInfo);

            slotSprite.ChangeFrame(string.Format("3_LOC_{0}", locationNumber), true, true);
        }
        else
        {
            locationText.Text = Localization.current["EMPTY"];
            locationText.transform.localPosition = new Vector3(locationText.transform.localPosition.x, 0.8f, locationText.transform.localPosition.z);
            dateText.Text = string.Empty;

            slotSprite.ChangeFrame("3_SLOTPUSTY", true, true);
        }




        // Stops any running focus animation and puts the first child back at x = 0, so a reloaded
        // slot starts at its resting position.
        gameObject.animation.Stop();
        Vector3 pos = gameObject.transform.GetChild(0).transform.localPosition;
        gameObject.transform.GetChild(0).transform.localPosition = new Vector3(0, pos.y, pos.z);
    }

    public float Alfa
    {
        get { return alfa; }
    }

    public void UpdateSlot()
    {
        // Alpha falls linearly over 11 units from y = 0. At y = 0 it is 1, at y = 5.5 it is 0.5,
        // and at 11 or more it reaches zero or goes negative.
        alfa = 1 - Mathf.Abs(slotSprite.transform.position.y) / (4.2f + 6.8f);

        // All three colours share the alpha, so switching between disabled and normal keeps the
        // same fade.
        slotColor.a = alfa;
        textColor.a = alfa;
        disabledColor.a = alfa;


        if (isDisabled)
        {
            slotSprite.renderer.material.color = disabledColor;
            locationText.renderer.material.color = disabledColor;
            dateText.renderer.material.color = disabledColor;
        }
        else
        {
            slotSprite.renderer.material.color = slotColor;
            locationText.renderer.material.color = textColor;
            dateText.renderer.material.color = textColor;
        }


        // Only while no slot is focused: a slot more than 7.2 units from the centre has its slider
        // turned off unless it is the one being dragged, and a nearer slot has its slider turned
        // back on.
        if (menu.focusedId == -1)
        {
            //Ignore glitches
            if (Mathf.Abs(gameObject.transform.position.y) > 7.2f)
            {
                if (menu.draggedSlot != menu.slotSlider[slotId])
                {
                    menu.slotSlider[slotId].SetEnable(false);
                }
            }
            else
            {
                menu.slotSlider[slotId].SetEnable(true);
            }
        }


    }

    public void FocusOn()
    {
        // Speed 1 plays forward. If the animation is already running, changing the speed alone
        // turns it around from its current frame.
        gameObject.animation["slot_focus"].speed = 1;

        if (!gameObject.animation.isPlaying)
            gameObject.animation.Play();
    }

    public void FocusOff()
    {
        gameObject.animation["slot_focus"].speed = -1;

        if (!gameObject.animation.isPlaying)
        {
            gameObject.animation.Play();
            // When starting the reverse from rest, the clip time jumps to the end so playback runs
            // from focused back to normal. Sample applies that frame at once.
            gameObject.animation["slot_focus"].time = gameObject.animation["slot_focus"].length;
            gameObject.animation.Sample();
        }
    }

    public void DisableSlot()
    {
        isDisabled = true;
    }


    public void EnableSlot()
    {
        isDisabled = false;
    }

}
