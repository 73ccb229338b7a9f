/*
 * Switches a mission screen among three modes by reading the static MissionSelect flags isHostage,
 * isLevelMode and isbombsDisposal. For each true flag it shows the matching play and close
 * objects, enables one of the three selection components and sets the title text. Start also picks
 * one of three panels, and Update repeats the rest every frame, so a flag changed elsewhere shows
 * on the next frame. The flags are checked independently, so if several are true the later block
 * wins, with bomb disposal last. If none is true, nothing is changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{


    /// <summary>
    /// Each mode block shows one of these play objects and hides the other two.
    /// </summary>
    public GameObject play_hostage_Rsc;
    public GameObject play_level_mode;
    public GameObject play_bombdisposal;


    /// <summary>
    /// Start shows close_hostage_Rsc in every mode; Update then shows the close object matching the
    /// mode.
    /// </summary>
    public GameObject close_hostage_Rsc;
    public GameObject close_level_mode;
    public GameObject close_bombdisposal;
    public Text title;
    /// <summary>
    /// Each mode enables one of these selection components and disables the other two, so only that
    /// mode's selection script runs.
    /// </summary>
    public HostageSelection hostgesel;
    public BombSelection bombseletion;
    public managerSelection managersele;

    /// <summary>
    /// These panels are set only in Start, so they keep the mode chosen when the scene began even
    /// if a flag changes later.
    /// </summary>
    public GameObject hostage_Rsc;

    public GameObject level_mode;
    public GameObject bombdisposal;


    void Start()
    {
        if (MissionSelect.isHostage == true)
        {
            play_hostage_Rsc.SetActive(true);
            play_level_mode.SetActive(false);
            play_bombdisposal.SetActive(false);
            hostgesel.enabled = true;
            bombseletion.enabled = false;
            managersele.enabled = false;
            hostgesel.enabled = true;

            // The \n splits the title into a heading line and a mode-name line.
            title.text = "YOUR MISSION\n(Rescue Hostage)";
            hostage_Rsc.SetActive(true);
            level_mode.SetActive(false);
            bombdisposal.SetActive(false);

            close_hostage_Rsc.SetActive(true);
            close_level_mode.SetActive(false);
            close_bombdisposal.SetActive(false);
        }

        if (MissionSelect.isLevelMode == true)
        {
            play_hostage_Rsc.SetActive(false);
            play_level_mode.SetActive(true);
            play_bombdisposal.SetActive(false);

            hostgesel.enabled = false;
            bombseletion.enabled = false;
            managersele.enabled = true;

            title.text = "YOUR MISSION\n(Level Mode)";
            hostage_Rsc.SetActive(false);
            level_mode.SetActive(true);
            bombdisposal.SetActive(false);

            close_hostage_Rsc.SetActive(true);
            close_level_mode.SetActive(false);
            close_bombdisposal.SetActive(false);

        }

        if (MissionSelect.isbombsDisposal == true)
        {
            play_hostage_Rsc.SetActive(false);
            play_level_mode.SetActive(false);
            play_bombdisposal.SetActive(true);

            hostgesel.enabled = false;
            bombseletion.enabled = true;
            managersele.enabled = false;

            title.text = "YOUR MISSION\n(Bomb Disposal)";
            hostage_Rsc.SetActive(false);
            level_mode.SetActive(false);
            bombdisposal.SetActive(true);

            close_hostage_Rsc.SetActive(true);
            close_level_mode.SetActive(false);
            close_bombdisposal.SetActive(false);
        }
    }

    /// <summary>
    /// Update runs after Start, so from the first frame the close object follows the mode. It never
    /// touches hostage_Rsc, level_mode or bombdisposal.
    /// </summary>
    void Update()
    {
        if (MissionSelect.isHostage == true)
        {
            play_hostage_Rsc.SetActive(true);
            play_level_mode.SetActive(false);
            play_bombdisposal.SetActive(false);
            hostgesel.enabled = true;
            bombseletion.enabled = false;
            managersele.enabled = false;
            hostgesel.enabled = true;

            title.text = "YOUR MISSION\n(Rescue Hostage)";


            close_hostage_Rsc.SetActive(true);
            close_level_mode.SetActive(false);
            close_bombdisposal.SetActive(false);
        }

        if (MissionSelect.isLevelMode == true)
        {
            play_hostage_Rsc.SetActive(false);
            play_level_mode.SetActive(true);
            play_bombdisposal.SetActive(false);

            hostgesel.enabled = false;
            bombseletion.enabled = false;
            managersele.enabled = true;

            title.text = "YOUR MISSION\n(Level Mode)";



            close_hostage_Rsc.SetActive(false);
            close_level_mode.SetActive(true);
            close_bombdisposal.SetActive(false);
        }

        if (MissionSelect.isbombsDisposal == true)
        {
            play_hostage_Rsc.SetActive(false);
            play_level_mode.SetActive(false);
            play_bombdisposal.SetActive(true);

            hostgesel.enabled = false;
            bombseletion.enabled = true;
            managersele.enabled = false;

            title.text = "YOUR MISSION\n(Bomb Disposal)";
            close_hostage_Rsc.SetActive(false);
            close_level_mode.SetActive(false);
            close_bombdisposal.SetActive(true);
        }
    }
}
