/*
 * Runs a store for five trucks with four kinds of parts: paint, body textures, rims and tyre
 * variations. Pressing an item button previews it on the model at once, and a saved ownership flag
 * decides whether that preview can stay. Every branch switches on ssh.currentSelected (0 to 4) to
 * pick the truck. Per-truck counters remember the last previewed index, so the Buy handlers know
 * what to charge for and CarSelection knows what to roll back. Ownership is kept in PlayerPrefs
 * under a category prefix plus the item's button object, and balances go through
 * StoreScriptHandler.storeScript, with MainMenuScriptHandler.mmsh refreshing the display. The
 * expected call order is a Goto…Selection to open a tab, item calls to preview, an optional Buy…,
 * and CarSelection to leave; while an unowned item is previewed, the four tab buttons stay
 * non-interactable.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Almost every member is a public reference set in the Inspector. The arrays are indexed straight
/// by the values buttons pass in and by the per-truck counters, so each array needs at least as
/// many entries as the largest index any button sends. Truck names count from 1 while
/// ssh.currentSelected counts from 0: Truck1 is index 0 and Truck5 is index 4.
/// </summary>
public class StoreHandler : MonoBehaviour
{
    /// <summary>
    /// Paint textures for the truck at index 0, indexed by the argument of Truck1Color. Entry 0 is
    /// also what CarSelection puts back on the body when the last previewed paint or texture of
    /// this truck is not owned.
    /// </summary>
    [Header("Truck 1 Stuff")]
    public Texture[] colorTruck1;
    /// <summary>
    /// Body textures indexed by the argument of Truck1Texture. They are written to the same
    /// Truck1Body material as the paints, so choosing a texture replaces the paint and the other
    /// way round.
    /// </summary>
    public Texture[] textureTruck1;
    public GameObject[] truck1Rims;
    /// <summary>
    /// Tyre variation objects for the truck at index 0. TruckTyres leaves exactly one of them
    /// active. Each carries an OnEnableAssignRef whose arrays fLRims, frRims, rLRims and rRRims
    /// hold the rim models. Rim changes are made in every variation, so the chosen rim survives a
    /// tyre change.
    /// </summary>
    public GameObject[] truck1TireVariations;
    /// <summary>
    /// Same layout for the trucks at indices 1 to 4, switched by TyreCounterTruck2 to
    /// TyreCounterTruck5 and by the rim passes in TruckRims and CarSelection. Each variation needs
    /// an OnEnableAssignRef with at least four entries in each rim array.
    /// </summary>
    public GameObject[] truck2TireVariations;
    public GameObject[] truck3TireVariations;
    public GameObject[] truck4TireVariations;
    public GameObject[] truck5TireVariations;
    public GameObject[] truck1Tyres;

    /// <summary>
    /// Paint and texture lists for the truck at index 1, read by Truck2Color and Truck2Texture;
    /// entry 0 of colorTruck2 is the default that CarSelection restores.
    /// </summary>
    [Header("Truck 2 Stuff")]
    public Texture[] colorTruck2;
    public Texture[] textureTruck2;

    /// <summary>
    /// Paint and texture lists for the truck at index 2, read by Truck3Color and Truck3Texture;
    /// colorTruck3[0] is its rollback paint.
    /// </summary>
    [Header("Truck 3 Stuff")]
    public Texture[] colorTruck3;
    public Texture[] textureTruck3;

    /// <summary>
    /// Paint and texture lists for the truck at index 3, read by Truck4Color and Truck4Texture;
    /// colorTruck4[0] is its rollback paint.
    /// </summary>
    [Header("Truck 4 Stuff")]
    public Texture[] colorTruck4;
    public Texture[] textureTruck4;

    /// <summary>
    /// Paint and texture lists for the truck at index 4, read by Truck5Color and Truck5Texture;
    /// colorTruck5[0] is its rollback paint.
    /// </summary>
    [Header("Truck 5 Stuff")]
    public Texture[] colorTruck5;
    public Texture[] textureTruck5;


    /// <summary>
    /// Body materials whose mainTexture the colour and texture methods overwrite directly. Every
    /// renderer that uses the same material shows the change, and the material itself holds the
    /// only copy of the current look.
    /// </summary>
    [Header("OtherThings")]
    public Material Truck1Body;
    public Material Truck2Body;
    public Material Truck3Body;
    public Material Truck4Body;
    public Material Truck5Body;
    /// <summary>
    /// Objects that GlowManager switches off as a group.
    /// </summary>
    public GameObject[] Glows;
    /// <summary>
    /// backbtn is hidden by each Goto…Selection method and shown again by CarSelection, so it is
    /// only visible while browsing trucks.
    /// </summary>
    public GameObject backbtn, backBtn2;
    /// <summary>
    /// Shared selection object. Its currentSelected picks the truck everywhere in this class, and
    /// its panels, price label, buy/select objects and "not enough" popups are all driven from
    /// here.
    /// </summary>
    public SelectionStoreHandler ssh;

    /// <summary>
    /// Buy button for the paint tab. It is shown by a TruckNColor call on an unowned paint and
    /// hidden on an owned one, on a purchase, or by CarSelection.
    /// </summary>
    public GameObject BuyBtnUpgradeScene;
    /// <summary>
    /// Buy button for the texture tab, driven the same way by the TruckNTexture methods and
    /// BuybtnTextures.
    /// </summary>
    public GameObject BuyBtnTextureScene;
    /// <summary>
    /// Buy button for the rim tab, driven by TruckRims and BuyRims.
    /// </summary>
    public GameObject BuybtnRimsScene;
    /// <summary>
    /// Buy button for the tyre tab, driven by TruckTyres and BuyTyres.
    /// </summary>
    public GameObject BuybtnTyreScene;

    //Buttons For Color Players
    public GameObject[] Truck1ColorBtns;
    /// <summary>
    /// Colour button arrays for each truck, including Truck1ColorBtns above. A button object is
    /// part of its PlayerPrefs ownership key, and the button's child at index 2 is the lock overlay
    /// that is hidden once the colour is owned. GotoColorSelection reads indices 0 to 6, so each
    /// truck needs seven buttons.
    /// </summary>
    public GameObject[] Truck2ColorBtns;
    public GameObject[] Truck3ColorBtns;
    public GameObject[] Truck4ColorBtns;
    public GameObject[] Truck5ColorBtns;


    // counters
    public int ColorCounterTruck1;
    /// <summary>
    /// Colour counters for the trucks, together with ColorCounterTruck1 above. Each holds the last
    /// index passed to TruckNColor, owned or not. BuyBtnColors reads it to choose which colour to
    /// unlock, and CarSelection reads it to decide whether to revert the paint.
    /// </summary>
    public int ColorCounterTruck2;
    public int ColorCounterTruck3;
    public int ColorCounterTruck4;
    public int ColorCounterTruck5;

    //Buttons For Texture Players
    public GameObject[] Truck1TextureBtns;
    /// <summary>
    /// Texture button arrays, including Truck1TextureBtns above. They have the same key and
    /// lock-child layout as the colour buttons, and GotoTextureSelection and BuybtnTextures read
    /// indices 0 to 4, so each truck needs five.
    /// </summary>
    public GameObject[] Truck2TextureBtns;
    public GameObject[] Truck3TextureBtns;
    public GameObject[] Truck4TextureBtns;
    public GameObject[] Truck5TextureBtns;

    //counters
    public int TextureCounterTruck1;
    /// <summary>
    /// Texture counters, including TextureCounterTruck1 above. Each is set by TruckNTexture and
    /// used both for the ownership key and for the ticket price index, which is the counter plus 2.
    /// </summary>
    public int TextureCounterTruck2;
    public int TextureCounterTruck3;
    public int TextureCounterTruck4;
    public int TextureCounterTruck5;

    // rim buttons
    public GameObject[] Truck1RimBtn;
    /// <summary>
    /// Rim button arrays, including Truck1RimBtn above. Indices 0 to 3 are read in
    /// GotoRimsSelection and BuyRims; child 2 of each button is its lock overlay.
    /// </summary>
    public GameObject[] Truck2RimBtn;
    public GameObject[] Truck3RimBtn;
    public GameObject[] Truck4RimBtn;
    public GameObject[] Truck5RimBtn;

    /// <summary>
    /// Last rim index TruckRims applied to each truck. BuyRims saves its ownership flag and
    /// rimNumber key from it, and CarSelection tests it for rollback.
    /// </summary>
    public int RimCounterTruck1;
    public int RimCounterTruck2;
    public int RimCounterTruck3;
    public int RimCounterTruck4;
    public int RimCounterTruck5;

    /// <summary>
    /// Last rim index passed to TruckRims, whichever truck was in view. A BuyRims branch only fires
    /// when its slot number equals this value.
    /// </summary>
    public int selectedRimNumber;
    /// <summary>
    /// Tab mode flags. Each Goto…Selection sets one to true and the other three to false.
    /// CarSelection tests them to decide which preview to roll back but never clears them, so they
    /// keep describing the last tab opened. All four start false.
    /// </summary>
    public bool inColorSel = false;
    public bool inTexsel = false;
    public bool inRimsel = false;
    public bool inTyresel = false;

    // tire btns
    public GameObject[] Truck1TyreBtn;
    /// <summary>
    /// Tyre button arrays, including Truck1TyreBtn above. GotoTyreSelection and BuyTyres read
    /// indices 0 to 3, and child 2 of each button is its lock overlay.
    /// </summary>
    public GameObject[] Truck2TyreBtn;
    public GameObject[] Truck3TyreBtn;
    public GameObject[] Truck4TyreBtn;
    public GameObject[] Truck5TyreBtn;

    /// <summary>
    /// Last tyre variation TruckTyres applied to each truck. It is used for the ownership key, the
    /// saved tireVariationNumber keys and the CarSelection rollback test.
    /// </summary>
    public int TyreCounterTruck1;
    public int TyreCounterTruck2;
    public int TyreCounterTruck3;
    public int TyreCounterTruck4;
    public int TyreCounterTruck5;


    /// <summary>
    /// Last tyre index passed to TruckTyres, whichever truck was in view. A BuyTyres branch only
    /// fires when its slot equals this value.
    /// </summary>
    public int selectedTireNumber;


    // btns
    public Button ColorBtnScene;
    /// <summary>
    /// Tab buttons, with ColorBtnScene above. btnFalser and btnEnabler always toggle all four
    /// together.
    /// </summary>
    public Button TextureBtnScene;
    public Button WheelBtnScene;
    public Button RimbtnScene;

    /// <summary>
    /// Runs when the component starts. It stores the owned flag 1 for the first paint, rim and tyre
    /// button of every truck, so item 0 of those categories is always owned and is also the
    /// rollback target in CarSelection. Textures get no such entry. Because this runs on each scene
    /// load, any stored value for these fifteen keys becomes 1 again.
    /// </summary>
    private void Start()
    {
        // The key is the prefix joined with the button object's string form, which includes the
        // object's name. Renaming a button in the scene therefore points it at a different saved
        // flag, and two buttons with the same name share one.
        PlayerPrefs.SetInt("PaintUpgrade1" + Truck1ColorBtns[0], 1);
        PlayerPrefs.SetInt("PaintUpgrade2" + Truck2ColorBtns[0], 1);
        PlayerPrefs.SetInt("PaintUpgrade3" + Truck3ColorBtns[0], 1);
        PlayerPrefs.SetInt("PaintUpgrade4" + Truck4ColorBtns[0], 1);
        PlayerPrefs.SetInt("PaintUpgrade5" + Truck5ColorBtns[0], 1);
        // Rim 0 of each truck is owned, so TruckRims shows no price for it and GotoRimsSelection
        // removes its lock.
        PlayerPrefs.SetInt("UpgradeRim1" + Truck1RimBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeRim2" + Truck2RimBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeRim3" + Truck3RimBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeRim4" + Truck4RimBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeRim5" + Truck5RimBtn[0], 1);
        // Tyre variation 0 of each truck is owned, so TruckTyres shows no price for it and
        // GotoTyreSelection removes its lock.
        PlayerPrefs.SetInt("UpgradeTyre1" + Truck1TyreBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeTyre2" + Truck2TyreBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeTyre3" + Truck3TyreBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeTyre4" + Truck4TyreBtn[0], 1);
        PlayerPrefs.SetInt("UpgradeTyre5" + Truck5TyreBtn[0], 1);

    }

    /// <summary>
    /// Makes the four tab buttons non-interactable. It is called whenever an unowned item is
    /// previewed, so the player cannot switch tabs until picking an owned item, buying the item, or
    /// running CarSelection.
    /// </summary>
    private void btnFalser()
    {
        ColorBtnScene.interactable = false;
        TextureBtnScene.interactable = false;
        RimbtnScene.interactable = false;
        WheelBtnScene.interactable = false;
    }

    /// <summary>
    /// Reverse of btnFalser. It is reached from every owned-item preview, every successful purchase
    /// and the end of CarSelection.
    /// </summary>
    private void btnEnabler()
    {
        ColorBtnScene.interactable = true;
        TextureBtnScene.interactable = true;
        RimbtnScene.interactable = true;
        WheelBtnScene.interactable = true;
    }
    // Rim Codes
    public void TruckRims(int temp)  //5 trucks
    {
        // temp is the rim index from a rim button, expected between 0 and 3 because the hide pass
        // covers exactly four rim slots. It is stored here so BuyRims can match it against its
        // branches.
        selectedRimNumber = temp;

        // Only the truck in view is changed; the other trucks keep their rims and counters. A
        // currentSelected outside 0 to 4 matches no case, so only selectedRimNumber and the
        // rimNumber key change.
        switch (ssh.currentSelected)
        {
            case 0:
                // The counter keeps the previewed rim even when it is not owned. BuyRims and
                // CarSelection depend on that to know which rim is on display.
                RimCounterTruck1 = temp;
                // First pass: hide rims 0 to 3 on all four wheel arrays of every tyre variation,
                // not only the active one. This way, when TruckTyres later shows another
                // variation, it already carries the same rim.
                for (int i = 0; i < truck1TireVariations.Length; i++)
                {
                    for (int j = 0; j <= 3; j++)
                    {
                        truck1TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                        truck1TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                        truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                        truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                    }

                }

                // The second pass has to come after the hide pass, or the previous rim would stay
                // visible next to the new one. Example: temp 2 leaves index 2 active on all four
                // wheel arrays of each variation and everything else off.
                for (int i = 0; i < truck1TireVariations.Length; i++)
                {
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[RimCounterTruck1].SetActive(true);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[RimCounterTruck1].SetActive(true);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[RimCounterTruck1].SetActive(true);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[RimCounterTruck1].SetActive(true);
                }

                // Ownership test. A stored 0, or no key, means preview only: the coin price at the
                // same index of costOfUpgradesTruck1_Rims is shown with the coin icon and the rim
                // buy button, and the tabs are locked. A stored value other than 0 or 1 takes
                // neither branch and leaves the price and buttons as they were.
                if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[RimCounterTruck1 + 0].ToString();
                    BuybtnRimsScene.SetActive(true);
                    btnFalser();
                }
                else if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 0) == 1)
                {
                    // Owned path: the price and buy button are hidden, and the rim becomes the
                    // truck's saved choice under rimNumber1.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnRimsScene.SetActive(false);

                    // rimNumber1 changes only here and in BuyRims, so it only ever holds rims this
                    // truck owns.
                    PlayerPrefs.SetInt("rimNumber1", RimCounterTruck1);
                    btnEnabler();
                }
                break;

            // The truck at index 1 goes through the same hide-all and show-one passes, reading its
            // price from costOfUpgradesTruck2_Rims and saving owned rims under rimNumber2.
            case 1:
                RimCounterTruck2 = temp;
                for (int i = 0; i < truck2TireVariations.Length; i++)
                {
                    if (ssh.currentSelected > 1 || ssh.currentSelected < 1)
                        break;

                    for (int j = 0; j <= 3; j++)
                    {
                        if (ssh.currentSelected > 1 || ssh.currentSelected < 1)
                            break;

                        truck2TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                        truck2TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                        truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                        truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                    }

                }

                // Show pass for the truck at index 1; RimCounterTruck2 must be below 4 and within
                // Truck2RimBtn.
                for (int i = 0; i < truck2TireVariations.Length; i++)
                {
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[RimCounterTruck2].SetActive(true);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[RimCounterTruck2].SetActive(true);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[RimCounterTruck2].SetActive(true);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[RimCounterTruck2].SetActive(true);
                }

                // Same 0/1 ownership branches as the truck at index 0, keyed by UpgradeRim2 plus
                // the previewed rim's button.
                if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[RimCounterTruck2 + 0].ToString();
                    BuybtnRimsScene.SetActive(true);
                    btnFalser();
                }
                else if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 0) == 1)
                {
                    // Owned rim for the truck at index 1: the price is hidden, the choice is saved
                    // and the tabs are unlocked.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnRimsScene.SetActive(false);

                    PlayerPrefs.SetInt("rimNumber2", RimCounterTruck2);
                    btnEnabler();
                }
                break;
            // The truck at index 2 uses the truck-3 arrays, costOfUpgradesTruck3_Rims and the
            // rimNumber3 key.
            case 2:
                RimCounterTruck3 = temp;
                for (int i = 0; i < truck3TireVariations.Length; i++)
                {
                    if (ssh.currentSelected > 2 || ssh.currentSelected < 2)
                        break;

                    for (int j = 0; j <= 3; j++)
                    {
                        if (ssh.currentSelected > 2 || ssh.currentSelected < 2)
                            break;

                        truck3TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                        truck3TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                        truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                        truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                    }

                }

                // Show pass for the truck at index 2 after its hide pass.
                for (int i = 0; i < truck3TireVariations.Length; i++)
                {
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[RimCounterTruck3].SetActive(true);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[RimCounterTruck3].SetActive(true);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[RimCounterTruck3].SetActive(true);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[RimCounterTruck3].SetActive(true);
                }

                // Ownership key UpgradeRim3 plus the previewed button; an unowned rim locks the
                // tabs until it is bought or left.
                if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[RimCounterTruck3 + 0].ToString();
                    BuybtnRimsScene.SetActive(true);
                    btnFalser();
                }
                else if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 0) == 1)
                {
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnRimsScene.SetActive(false);

                    // Saved choice for the truck at index 2, written only for an owned rim.
                    PlayerPrefs.SetInt("rimNumber3", RimCounterTruck3);
                    btnEnabler();
                }
                break;

            // The truck at index 3 uses the truck-4 arrays, costOfUpgradesTruck4_Rims and the
            // rimNumber4 key.
            case 3:
                RimCounterTruck4 = temp;
                for (int i = 0; i < truck4TireVariations.Length; i++)
                {
                    if (ssh.currentSelected > 3 || ssh.currentSelected < 3)
                        break;

                    for (int j = 0; j <= 3; j++)
                    {
                        if (ssh.currentSelected > 3 || ssh.currentSelected < 3)
                            break;

                        truck4TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                        truck4TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                        truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                        truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                    }

                }

                // Show pass for the truck at index 3 after its hide pass.
                for (int i = 0; i < truck4TireVariations.Length; i++)
                {
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[RimCounterTruck4].SetActive(true);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[RimCounterTruck4].SetActive(true);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[RimCounterTruck4].SetActive(true);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[RimCounterTruck4].SetActive(true);
                }

                // Ownership key UpgradeRim4 plus the previewed button.
                if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[RimCounterTruck4 + 0].ToString();
                    BuybtnRimsScene.SetActive(true);
                    btnFalser();
                }
                else if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 0) == 1)
                {
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnRimsScene.SetActive(false);

                    // Saved choice for the truck at index 3, written only for an owned rim.
                    PlayerPrefs.SetInt("rimNumber4", RimCounterTruck4);
                    btnEnabler();
                }
                break;
            // The truck at index 4 uses the truck-5 arrays, costOfUpgradesTruck5_Rims and the
            // rimNumber5 key.
            case 4:
                RimCounterTruck5 = temp;
                for (int i = 0; i < truck5TireVariations.Length; i++)
                {
                    if (ssh.currentSelected > 4 || ssh.currentSelected < 4)
                        break;

                    for (int j = 0; j <= 3; j++)
                    {
                        if (ssh.currentSelected > 4 || ssh.currentSelected < 4)
                            break;

                        truck5TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                        truck5TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                        truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                        truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                    }

                }

                // Show pass for the truck at index 4 after its hide pass.
                for (int i = 0; i < truck5TireVariations.Length; i++)
                {
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[RimCounterTruck5].SetActive(true);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[RimCounterTruck5].SetActive(true);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[RimCounterTruck5].SetActive(true);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[RimCounterTruck5].SetActive(true);
                }

                // Ownership key UpgradeRim5 plus the previewed button.
                if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[RimCounterTruck5 + 0].ToString();
                    BuybtnRimsScene.SetActive(true);
                    btnFalser();
                }
                else if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 0) == 1)
                {
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnRimsScene.SetActive(false);

                    // Saved choice for the truck at index 4, written only for an owned rim.
                    PlayerPrefs.SetInt("rimNumber5", RimCounterTruck5);
                    btnEnabler();
                }
                break;

        }
        // Written on every call, owned or not and for any truck, so this key holds the most
        // recently previewed rim index. The per-truck rimNumber1 to rimNumber5 keys, by contrast,
        // change only for owned rims.
        PlayerPrefs.SetInt("rimNumber", temp);
    }

    /// <summary>
    /// Previews a tyre variation and then checks ownership, in the same pattern as TruckRims. A
    /// tyre is a whole variation object: all of the truck's variations are hidden and the one at
    /// temp is shown. temp has to be a valid index into both the truck's variation array and its
    /// tyre button array; four buttons are read elsewhere.
    /// </summary>
    public void TruckTyres(int temp)
    {
        // Kept for BuyTyres, which only buys in the branch whose slot equals this value.
        selectedTireNumber = temp;
        // A currentSelected outside 0 to 4 matches no case, so only selectedTireNumber and the
        // tireVariationNumber key change.
        switch (ssh.currentSelected)
        {
            case 0:
                // The counter keeps the previewed tyre even when it is unowned, for BuyTyres and
                // the CarSelection rollback.
                TyreCounterTruck1 = temp;
                // Hide every variation first, so that exactly one is active after the next line.
                for (int i = 0; i < truck1TireVariations.Length; i++)
                {
                    truck1TireVariations[i].SetActive(false);
                }
                // The rim chosen earlier stays visible on the newly shown variation, because
                // TruckRims applies it to every variation.
                truck1TireVariations[TyreCounterTruck1].SetActive(true);

                // Unowned: show the coin price at the same index of costOfUpgradesTruck1_Tires
                // with the tyre buy button, and lock the tabs. A stored value other than 0 or 1
                // takes neither branch.
                if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);

                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;

                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[TyreCounterTruck1 + 0].ToString();
                    BuybtnTyreScene.SetActive(true);
                    btnFalser();

                }
                else if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 0) == 1)
                {
                    // Owned: hide the price and buy button and save the variation under
                    // tireVariationNumber1.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnTyreScene.SetActive(false);

                    // This per-truck key changes only here and in BuyTyres, so it only holds owned
                    // variations.
                    PlayerPrefs.SetInt("tireVariationNumber1", TyreCounterTruck1);
                    btnEnabler();
                }

                break;
            // The truck at index 1 uses truck2TireVariations, costOfUpgradesTruck2_Tires and
            // tireVariationNumber2.
            case 1:
                TyreCounterTruck2 = temp;
                for (int i = 0; i < truck2TireVariations.Length; i++)
                {
                    truck2TireVariations[i].SetActive(false);

                }
                // Exactly one variation of the truck at index 1 is left active.
                truck2TireVariations[TyreCounterTruck2].SetActive(true);

                // Ownership key UpgradeTyre2 plus the previewed tyre button.
                if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[TyreCounterTruck2 + 0].ToString();
                    BuybtnTyreScene.SetActive(true);
                    btnFalser();

                }
                else if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 0) == 1)
                {
                    // Owned tyre for the truck at index 1: the price is hidden and the choice is
                    // saved.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnTyreScene.SetActive(false);
                    PlayerPrefs.SetInt("tireVariationNumber2", TyreCounterTruck2);
                    btnEnabler();
                }

                break;
            // The truck at index 2 uses truck3TireVariations, costOfUpgradesTruck3_Tires and
            // tireVariationNumber3.
            case 2:
                TyreCounterTruck3 = temp;
                for (int i = 0; i < truck3TireVariations.Length; i++)
                {
                    truck3TireVariations[i].SetActive(false);

                }
                truck3TireVariations[TyreCounterTruck3].SetActive(true);
                // Ownership key UpgradeTyre3 plus the previewed tyre button.
                if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[TyreCounterTruck3 + 0].ToString();
                    BuybtnTyreScene.SetActive(true);
                    btnFalser();

                }
                else if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 0) == 1)
                {
                    // Owned tyre for the truck at index 2: the price is hidden, the choice saved
                    // and the tabs unlocked.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnTyreScene.SetActive(false);
                    PlayerPrefs.SetInt("tireVariationNumber3", TyreCounterTruck3);
                    btnEnabler();
                }

                break;
            // The truck at index 3 uses truck4TireVariations, costOfUpgradesTruck4_Tires and
            // tireVariationNumber4.
            case 3:
                TyreCounterTruck4 = temp;
                for (int i = 0; i < truck4TireVariations.Length; i++)
                {
                    truck4TireVariations[i].SetActive(false);

                }
                truck4TireVariations[TyreCounterTruck4].SetActive(true);
                // Ownership key UpgradeTyre4 plus the previewed tyre button.
                if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[TyreCounterTruck4 + 0].ToString();
                    BuybtnTyreScene.SetActive(true);
                    btnFalser();

                }
                else if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 0) == 1)
                {
                    // Owned tyre for the truck at index 3: the price is hidden, the choice saved
                    // and the tabs unlocked.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnTyreScene.SetActive(false);
                    PlayerPrefs.SetInt("tireVariationNumber4", TyreCounterTruck4);
                    btnEnabler();
                }

                break;
            // The truck at index 4 uses truck5TireVariations, costOfUpgradesTruck5_Tires and
            // tireVariationNumber5.
            case 4:
                TyreCounterTruck5 = temp;
                for (int i = 0; i < truck5TireVariations.Length; i++)
                {
                    truck5TireVariations[i].SetActive(false);

                }
                truck5TireVariations[TyreCounterTruck5].SetActive(true);
                // Ownership key UpgradeTyre5 plus the previewed tyre button.
                if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 0) == 0)
                {
                    ssh.UpgradesTextImage.SetActive(true);
                    ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
                    ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[TyreCounterTruck5 + 0].ToString();
                    BuybtnTyreScene.SetActive(true);
                    btnFalser();

                }
                else if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 0) == 1)
                {
                    // Owned tyre for the truck at index 4: the price is hidden, the choice saved
                    // and the tabs unlocked.
                    ssh.UpgradesTextImage.SetActive(false);
                    BuybtnTyreScene.SetActive(false);
                    PlayerPrefs.SetInt("tireVariationNumber5", TyreCounterTruck5);
                    btnEnabler();
                }

                break;
        }
        // Written on every call for any truck, owned or not, so it tracks the last previewed tyre
        // rather than the last owned one.
        PlayerPrefs.SetInt("tireVariationNumber", temp);
    }

    /// <summary>
    /// Opens the paint tab for the truck in view. It sets the mode flags, hides truck navigation
    /// and the buy/select buttons, shows this truck's colour panel, removes lock overlays from
    /// owned colours, and closes the texture, tyre and rim panels.
    /// </summary>
    public void GotoColorSelection()
    {
        // Exactly one mode flag ends up true. CarSelection's rollback conditions for the trucks at
        // indices 0 and 4 need inColorSel to be the only one set.
        inTexsel = false;
        inColorSel = true;
        inRimsel = false;
        inTyresel = false;
        // general btns
        ssh.leftButton.SetActive(false);
        ssh.rightButton.SetActive(false);
        // The back button and arrows stay hidden until CarSelection, so CarSelection is the way
        // out of a tab.
        backbtn.SetActive(false);
        ssh.buyPlayer.SetActive(false);
        ssh.selectPlayer.SetActive(false);
        // The price label stays hidden until an item button reports an unowned item.
        ssh.UpgradesTextImage.SetActive(false);
        // Each case shows the colour panel at the truck's index and checks its seven colour
        // buttons, indices 0 to 6.
        switch (ssh.currentSelected)
        {
            case 0:
                // Only this truck's colour panel is switched on here; CarSelection is what
                // switches every colour panel off.
                ssh.TruckColors[0].SetActive(true);

                // Each check only removes the lock, child 2 of the button, for an owned colour;
                // nothing here puts a lock back. Start stores 1 for button 0, so this first check
                // passes and BuyBtnUpgradeScene is hidden whenever the tab opens.
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[0]) == 1)  // 1
                {
                    // The button needs at least three children for GetChild(2) to exist.
                    Truck1ColorBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnUpgradeScene.SetActive(false);
                }
                // The remaining checks follow the same pattern for indices 1 to 6, each keyed by
                // PaintUpgrade1 plus that button.
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[1]) == 1) // 2
                {
                    Truck1ColorBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[2]) == 1) //3
                {
                    Truck1ColorBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnUpgradeScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[3]) == 1) // 4
                {
                    Truck1ColorBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[4]) == 1) // 5
                {
                    Truck1ColorBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[5]) == 1) // 6
                {
                    Truck1ColorBtns[5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 5
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[6]) == 1) // 7
                {
                    Truck1ColorBtns[6].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 6
                    BuyBtnUpgradeScene.SetActive(false);
                }

                break;
            case 1:
                // Colour panel 1 for the truck at index 1; its keys use the PaintUpgrade2 prefix.
                ssh.TruckColors[1].SetActive(true);

                // Button 0 of this truck was marked owned in Start, so this check passes and hides
                // the buy button.
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[0]) == 1)  // 1
                {
                    Truck2ColorBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[1]) == 1) // 2
                {
                    Truck2ColorBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[2]) == 1) //3
                {
                    Truck2ColorBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnUpgradeScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[3]) == 1) // 4
                {
                    Truck2ColorBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[4]) == 1) // 5
                {
                    Truck2ColorBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[5]) == 1) // 6
                {
                    Truck2ColorBtns[5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 5
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[6]) == 1) // 7
                {
                    Truck2ColorBtns[6].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 6
                    BuyBtnUpgradeScene.SetActive(false);
                }

                break;
            case 2:
                // Colour panel 2 for the truck at index 2; its keys use PaintUpgrade3.
                ssh.TruckColors[2].SetActive(true);

                // Button 0 is owned from Start, so its lock is removed on every entry.
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[0]) == 1)  // 1
                {
                    Truck3ColorBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[1]) == 1) // 2
                {
                    Truck3ColorBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[2]) == 1) //3
                {
                    Truck3ColorBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnUpgradeScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[3]) == 1) // 4
                {
                    Truck3ColorBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[4]) == 1) // 5
                {
                    Truck3ColorBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[5]) == 1) // 6
                {
                    Truck3ColorBtns[5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 5
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[6]) == 1) // 7
                {
                    Truck3ColorBtns[6].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 6
                    BuyBtnUpgradeScene.SetActive(false);
                }

                break;
            case 3:
                // Colour panel 3 for the truck at index 3; its keys use PaintUpgrade4.
                ssh.TruckColors[3].SetActive(true);

                // Button 0 is owned from Start, so its lock is removed on every entry.
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[0]) == 1)  // 1
                {
                    Truck4ColorBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[1]) == 1) // 2
                {
                    Truck4ColorBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[2]) == 1) //3
                {
                    Truck4ColorBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnUpgradeScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[3]) == 1) // 4
                {
                    Truck4ColorBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[4]) == 1) // 5
                {
                    Truck4ColorBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[5]) == 1) // 6
                {
                    Truck4ColorBtns[5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 5
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[6]) == 1) // 7
                {
                    Truck4ColorBtns[6].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 6
                    BuyBtnUpgradeScene.SetActive(false);
                }

                break;
            case 4:
                // Colour panel 4 for the truck at index 4; its keys use PaintUpgrade5.
                ssh.TruckColors[4].SetActive(true);

                // Button 0 is owned from Start, so its lock is removed on every entry.
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[0]) == 1)  // 1
                {
                    Truck5ColorBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[1]) == 1) // 2
                {
                    Truck5ColorBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[2]) == 1) //3
                {
                    Truck5ColorBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnUpgradeScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[3]) == 1) // 4
                {
                    Truck5ColorBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[4]) == 1) // 5
                {
                    Truck5ColorBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[5]) == 1) // 6
                {
                    Truck5ColorBtns[5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 5
                    BuyBtnUpgradeScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[6]) == 1) // 7
                {
                    Truck5ColorBtns[6].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 6
                    BuyBtnUpgradeScene.SetActive(false);
                }

                break;

        } // Close Switch

        // Closes the texture panels of every truck so that only the colour panel stays open.
        for (int j = 0; j < ssh.TruckTextures.Length; j++)
        {
            ssh.TruckTextures[j].SetActive(false);
        }
        // Tyre panels of every truck are closed as well.
        for (int k = 0; k < ssh.TruckTyres.Length; k++)
        {
            ssh.TruckTyres[k].SetActive(false);
        }
        // Rim panels of every truck are closed; colour panels of other trucks are not touched
        // here.
        for (int i = 0; i < ssh.TruckRims.Length; i++)
        {
            ssh.TruckRims[i].SetActive(false);
        }
    }



    /// <summary>
    /// Opens the texture tab, following the same steps as GotoColorSelection: five buttons per
    /// truck (indices 0 to 4), TextureUpgrade keys and BuyBtnTextureScene. Start stores no free
    /// texture, so BuyBtnTextureScene is only hidden here if at least one texture of this truck is
    /// owned.
    /// </summary>
    public void GotoTextureSelection()
    {
        // Setting inTexsel alone is what the texture rollback conditions in CarSelection look for.
        inTexsel = true;
        inColorSel = false;
        inRimsel = false;
        inTyresel = false;
        ssh.leftButton.SetActive(false);
        ssh.rightButton.SetActive(false);
        backbtn.SetActive(false);

        ssh.buyPlayer.SetActive(false);
        ssh.selectPlayer.SetActive(false);
        // Buy and select for the truck itself are hidden while customising, and the price label
        // waits for an item button.
        ssh.UpgradesTextImage.SetActive(false);

        // Each case shows the texture panel at the truck's index and clears locks on owned
        // textures.
        switch (ssh.currentSelected)
        {
            case 0:
                // Texture panel for the truck at index 0.
                ssh.TruckTextures[0].SetActive(true);

                // Lock removal only. With no owned textures, every lock stays and the buy button
                // is left as it was.
                if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[0]) == 1) // 0
                {
                    Truck1TextureBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[1]) == 1) // 1
                {
                    Truck1TextureBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[2]) == 1) // 2
                {
                    Truck1TextureBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnTextureScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[3]) == 1) // 3
                {
                    Truck1TextureBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[4]) == 1) // 4
                {
                    Truck1TextureBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnTextureScene.SetActive(false);
                }
                break;
            case 1:
                // Texture panel for the truck at index 1; its keys use TextureUpgrade2.
                ssh.TruckTextures[1].SetActive(true);

                // The five checks follow the same pattern as for the truck at index 0.
                if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[0]) == 1) // 0
                {
                    Truck2TextureBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[1]) == 1) // 1
                {
                    Truck2TextureBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[2]) == 1) // 2
                {
                    Truck2TextureBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnTextureScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[3]) == 1) // 3
                {
                    Truck2TextureBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[4]) == 1) // 4
                {
                    Truck2TextureBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnTextureScene.SetActive(false);
                }
                break;
            case 2:
                // Texture panel for the truck at index 2; its keys use TextureUpgrade3.
                ssh.TruckTextures[2].SetActive(true);

                if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[0]) == 1) // 0
                {
                    Truck3TextureBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[1]) == 1) // 1
                {
                    Truck3TextureBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[2]) == 1) // 2
                {
                    Truck3TextureBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnTextureScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[3]) == 1) // 3
                {
                    Truck3TextureBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[4]) == 1) // 4
                {
                    Truck3TextureBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnTextureScene.SetActive(false);
                }
                break;
            case 3:
                // Texture panel for the truck at index 3; its keys use TextureUpgrade4.
                ssh.TruckTextures[3].SetActive(true);

                if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[0]) == 1) // 0
                {
                    Truck4TextureBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[1]) == 1) // 1
                {
                    Truck4TextureBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[2]) == 1) // 2
                {
                    Truck4TextureBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnTextureScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[3]) == 1) // 3
                {
                    Truck4TextureBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[4]) == 1) // 4
                {
                    Truck4TextureBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnTextureScene.SetActive(false);
                }
                break;
            case 4:
                // Texture panel for the truck at index 4; its keys use TextureUpgrade5.
                ssh.TruckTextures[4].SetActive(true);

                if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[0]) == 1) // 0
                {
                    Truck5TextureBtns[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[1]) == 1) // 1
                {
                    Truck5TextureBtns[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[2]) == 1) // 2
                {
                    Truck5TextureBtns[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuyBtnTextureScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[3]) == 1) // 3
                {
                    Truck5TextureBtns[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuyBtnTextureScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[4]) == 1) // 4
                {
                    Truck5TextureBtns[4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 4
                    BuyBtnTextureScene.SetActive(false);
                }
                break;

        } // Close Switch
          // General Codes For All Trucks

        #region TurnOfOtherTexturesInSameTruck

        for (int i = 0; i < ssh.TruckColors.Length; i++)
        {
            // Closes every colour panel, so switching from paint to texture does not leave both
            // open.
            ssh.TruckColors[i].SetActive(false);
        }
        // Tyre panels are closed.
        for (int i = 0; i < ssh.TruckTyres.Length; i++)
        {
            ssh.TruckTyres[i].SetActive(false);
        }
        // Rim panels are closed; only the texture panel opened above remains.
        for (int i = 0; i < ssh.TruckRims.Length; i++)
        {
            ssh.TruckRims[i].SetActive(false);
        }

        #endregion

    }   // Close Function

    /// <summary>
    /// Opens the tyre tab: it hides navigation, sets inTyresel alone, shows this truck's tyre
    /// panel, removes locks on owned tyres among buttons 0 to 3, and closes the other categories'
    /// panels.
    /// </summary>
    public void GotoTyreSelection()
    {
        // general codes
        ssh.leftButton.SetActive(false);
        ssh.rightButton.SetActive(false);
        backbtn.SetActive(false);
        ssh.buyPlayer.SetActive(false);
        ssh.selectPlayer.SetActive(false);
        ssh.UpgradesTextImage.SetActive(false);
        // The flags are set after the UI changes; nothing between reads them, so the order does
        // not matter.
        inTyresel = true;
        inRimsel = false;
        inColorSel = false;
        inTexsel = false;
        // A currentSelected outside 0 to 4 opens no tyre panel but still closes the others below.
        switch (ssh.currentSelected)
        {
            case 0:
                // Tyre panel for the truck at index 0. Button 0 is owned from Start, so
                // BuybtnTyreScene is hidden on entry.
                ssh.TruckTyres[0].SetActive(true);

                // Only owned tyres lose their lock overlay, child 2 of the button.
                if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[0]) == 1) // 1
                {
                    Truck1TyreBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnTyreScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[1]) == 1) // 2
                {
                    Truck1TyreBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnTyreScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[2]) == 1) //3
                {
                    Truck1TyreBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnTyreScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[3]) == 1) // 4
                {
                    Truck1TyreBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnTyreScene.SetActive(false);
                }

                break;
            case 1:
                // Tyre panel for the truck at index 1; its keys use UpgradeTyre2.
                ssh.TruckTyres[1].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[0]) == 1) // 1
                {
                    Truck2TyreBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[1]) == 1) // 2
                {
                    Truck2TyreBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[2]) == 1) // 3
                {
                    Truck2TyreBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnTyreScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[3]) == 1) // 4
                {
                    Truck2TyreBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnTyreScene.SetActive(false);
                }
                break;
            case 2:
                // Tyre panel for the truck at index 2; its keys use UpgradeTyre3.
                ssh.TruckTyres[2].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[0]) == 1) // 1
                {
                    Truck3TyreBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[1]) == 1) // 2
                {
                    Truck3TyreBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[2]) == 1) //3
                {
                    Truck3TyreBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnTyreScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[3]) == 1) // 4
                {
                    Truck3TyreBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnTyreScene.SetActive(false);
                }
                break;
            case 3:
                // Tyre panel for the truck at index 3; its keys use UpgradeTyre4.
                ssh.TruckTyres[3].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[0]) == 1) // 1
                {
                    Truck4TyreBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[1]) == 1) // 2
                {
                    Truck4TyreBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[2]) == 1) // 3
                {
                    Truck4TyreBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnTyreScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[3]) == 1) // 4
                {
                    Truck4TyreBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnTyreScene.SetActive(false);
                }

                break;
            case 4:
                // Tyre panel for the truck at index 4; its keys use UpgradeTyre5.
                ssh.TruckTyres[4].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[0]) == 1) // 1
                {
                    Truck5TyreBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[1]) == 1) // 2
                {
                    Truck5TyreBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnTyreScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[2]) == 1) //3
                {
                    Truck5TyreBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnTyreScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[3]) == 1) // 4
                {
                    Truck5TyreBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnTyreScene.SetActive(false);
                }

                break;
        } // Close Switch
          // General Codes For All Trucks

        #region TurnOfOtherTexturesInSameTruck

        for (int i = 0; i < ssh.TruckColors.Length; i++)
        {
            // Closes every colour, texture and rim panel, leaving only the tyre panel.
            ssh.TruckColors[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckTextures.Length; i++)
        {
            ssh.TruckTextures[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckRims.Length; i++)
        {
            ssh.TruckRims[i].SetActive(false);
        }

        #endregion
    } // Close Function

    /// <summary>
    /// Opens the rim tab: it hides navigation, sets inRimsel alone, shows this truck's rim panel,
    /// removes locks on owned rims among buttons 0 to 3, and closes the colour, texture and tyre
    /// panels.
    /// </summary>
    public void GotoRimsSelection()
    {
        ssh.leftButton.SetActive(false);
        ssh.rightButton.SetActive(false);
        backbtn.SetActive(false);
        ssh.buyPlayer.SetActive(false);
        ssh.selectPlayer.SetActive(false);
        ssh.UpgradesTextImage.SetActive(false);
        inTexsel = false;
        inColorSel = false;
        // inRimsel alone is the state CarSelection's rim rollback tests for.
        inRimsel = true;
        inTyresel = false;
        // Rim 0 of every truck is owned from Start, so the first check in each case hides
        // BuybtnRimsScene.
        switch (ssh.currentSelected)
        {
            case 0:
                // Rim panel for the truck at index 0.
                ssh.TruckRims[0].SetActive(true);

                // Lock overlays of owned rims are hidden; unowned ones keep theirs.
                if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[0]) == 1) // 1
                {
                    Truck1RimBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnRimsScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[1]) == 1) // 2
                {
                    Truck1RimBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnRimsScene.SetActive(false);
                }

                if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[2]) == 1) //3
                {
                    Truck1RimBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnRimsScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[3]) == 1) // 4
                {
                    Truck1RimBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnRimsScene.SetActive(false);
                }
                break;
            case 1:
                // Rim panel for the truck at index 1; its keys use UpgradeRim2.
                ssh.TruckRims[1].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[0]) == 1) // 1
                {
                    Truck2RimBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[1]) == 1) // 2
                {
                    Truck2RimBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[2]) == 1) // 3
                {
                    Truck2RimBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnRimsScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[3]) == 1) // 4
                {
                    Truck2RimBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnRimsScene.SetActive(false);
                }
                break;
            case 2:
                // Rim panel for the truck at index 2; its keys use UpgradeRim3.
                ssh.TruckRims[2].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[0]) == 1) // 1
                {
                    Truck3RimBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[1]) == 1) // 2
                {
                    Truck3RimBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[2]) == 1) //3
                {
                    Truck3RimBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnRimsScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[3]) == 1) // 4
                {
                    Truck3RimBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnRimsScene.SetActive(false);
                }
                break;
            case 3:
                // Rim panel for the truck at index 3; its keys use UpgradeRim4.
                ssh.TruckRims[3].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[0]) == 1) // 1
                {
                    Truck4RimBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[1]) == 1) // 2
                {
                    Truck4RimBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[2]) == 1) // 3
                {
                    Truck4RimBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnRimsScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[3]) == 1) // 4
                {
                    Truck4RimBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnRimsScene.SetActive(false);
                }

                break;
            case 4:
                // Rim panel for the truck at index 4; its keys use UpgradeRim5.
                ssh.TruckRims[4].SetActive(true);

                if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[0]) == 1) // 1
                {
                    Truck5RimBtn[0].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 0
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[1]) == 1) // 2
                {
                    Truck5RimBtn[1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 1
                    BuybtnRimsScene.SetActive(false);
                }
                if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[2]) == 1) //3
                {
                    Truck5RimBtn[2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 2
                    BuybtnRimsScene.SetActive(false);
                }


                if (PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[3]) == 1) // 4
                {
                    Truck5RimBtn[3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock || 3
                    BuybtnRimsScene.SetActive(false);
                }
                break;
        } // Close Switch
          // General Codes For All Trucks

        #region TurnOfOtherTexturesInSameTruck

        for (int i = 0; i < ssh.TruckColors.Length; i++)
        {
            // Closes every colour panel; the texture and tyre loops that follow do the same for
            // their panels.
            ssh.TruckColors[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckTextures.Length; i++)
        {
            ssh.TruckTextures[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckTyres.Length; i++)
        {
            ssh.TruckTyres[i].SetActive(false);
        }

        #endregion

    } // Close Function


    // General Function
    public void CarSelection()
    {
        // Returns from any tab to truck browsing. It restores the arrows and back button, hides
        // every buy button, the price and every category panel, shows buy or select for the truck,
        // rolls back any preview left on an unowned item, and unlocks the tabs.
        backbtn.SetActive(true);
        ssh.leftButton.SetActive(true);
        ssh.rightButton.SetActive(true);

        // All four buy buttons are hidden whichever tab was open.
        BuyBtnUpgradeScene.SetActive(false);
        BuyBtnTextureScene.SetActive(false);
        BuybtnRimsScene.SetActive(false);
        BuybtnTyreScene.SetActive(false);

        //close UpgradesText
        ssh.UpgradesTextImage.SetActive(false);

        // truckButtons
        if (ssh.currentSelected == 0)
        {
            // Both arrows were shown above, and the ends are trimmed here: index 0 has no left
            // arrow and index 4 no right arrow, which keeps browsing within 0 to 4.
            ssh.leftButton.SetActive(false);
        }
        if (ssh.currentSelected == 4)
        {
            // Right arrow hidden on the last truck.
            ssh.rightButton.SetActive(false);
        }

        #region TurnOfOtherTexturesInSameTruck
        // Every category panel of every truck is closed.
        for (int i = 0; i < ssh.TruckColors.Length; i++)
        {
            ssh.TruckColors[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckTextures.Length; i++)
        {
            ssh.TruckTextures[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckTyres.Length; i++)
        {
            ssh.TruckTyres[i].SetActive(false);
        }
        for (int i = 0; i < ssh.TruckRims.Length; i++)
        {
            ssh.TruckRims[i].SetActive(false);
        }
        #endregion


        // Key is UnlockedPlayer plus the truck index, for example UnlockedPlayer2 for the truck at
        // index 2. A value of 0 or a missing key shows buy and hides select.
        if (PlayerPrefs.GetInt("UnlockedPlayer" + ssh.currentSelected, 0) == 0)
        {
            ssh.buyPlayer.SetActive(true);
            ssh.selectPlayer.SetActive(false);
        }

        // A value of 1 shows select instead; any other value changes neither object.
        if (PlayerPrefs.GetInt("UnlockedPlayer" + ssh.currentSelected, 0) == 1)
        {
            ssh.buyPlayer.SetActive(false);
            ssh.selectPlayer.SetActive(true);
        }

        //Default Color
        if (ssh.currentSelected == 0 && PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[ColorCounterTruck1], 0) == 0 && inColorSel && !inTexsel && !inRimsel && !inTyresel)
        {
            // Paint rollback for the truck at index 0. It runs only when the last previewed colour
            // is unowned and the colour tab was the last one opened, and it restores colour 0
            // without changing ColorCounterTruck1.
            Truck1Body.mainTexture = colorTruck1[0];
        }
        //Default Texture
        if (ssh.currentSelected == 0 && PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 0) == 0 && !inColorSel && inTexsel && !inRimsel && !inTyresel)
        {
            // Texture rollback also assigns colorTruck1[0], so an unbought texture is replaced by
            // the default paint.
            Truck1Body.mainTexture = colorTruck1[0];
        }

        //Default Rim
        if (ssh.currentSelected == 0 && PlayerPrefs.GetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 0) == 0 && !inColorSel && !inTexsel && inRimsel && !inTyresel)
        {
            // Rim rollback repeats TruckRims' hide pass over slots 0 to 3 on every variation, and
            // it only runs when the last previewed rim is unowned and the rim tab was the last one
            // opened.
            for (int i = 0; i < truck1TireVariations.Length; i++)
            {//reset first//
                for (int j = 0; j <= 3; j++)
                {
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                    truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                }
            }

            // Rim 0 is then shown on all wheels; Start marks it as owned.
            for (int i = 0; i < truck1TireVariations.Length; i++)
            {
                truck1TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[0].SetActive(true);
                truck1TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[0].SetActive(true);
                truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[0].SetActive(true);
                truck1TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[0].SetActive(true);
            }
        }

        //Default Tyre
        if (ssh.currentSelected == 0 && PlayerPrefs.GetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 0) == 0 && !inColorSel && !inTexsel && !inRimsel && inTyresel)
        {

            // Tyre rollback, only from the tyre tab: hide every variation of the truck at index 0.
            for (int i = 0; i < truck1TireVariations.Length; i++)
            {
                truck1TireVariations[i].SetActive(false);

            }
            // Variation 0, owned from Start, becomes the one shown.
            truck1TireVariations[0].SetActive(true);
        }

        //Default Color Bolt
        if (ssh.currentSelected == 1 && PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[ColorCounterTruck2], 0) == 0) // Color Bolt

        {
            // For the trucks at indices 1, 2 and 3 the paint rollback has no tab condition, so it
            // runs from whichever tab was last open whenever the last previewed colour is unowned.
            Truck2Body.mainTexture = colorTruck2[0];
        }
        //Default Texture Bolt

        if (ssh.currentSelected == 1 && PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 0) == 0 && !inColorSel && inTexsel && !inRimsel && !inTyresel) // Texture Bolt
        {
            // Texture rollback for the truck at index 1 puts colorTruck2[0] on the body.
            Truck2Body.mainTexture = colorTruck2[0];
        }

        //Default Rim Bolt
        if (ssh.currentSelected == 1 && PlayerPrefs.GetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 0) == 0 && !inColorSel && !inTexsel && inRimsel && !inTyresel) // Rim Bolt
        {
            // Rim rollback for the truck at index 1: hide all four slots on every variation, then
            // show slot 0.
            for (int i = 0; i < truck2TireVariations.Length; i++)
            {//reset first//
                for (int j = 0; j <= 3; j++)
                {
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                    truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                }
            }

            for (int i = 0; i < truck2TireVariations.Length; i++)
            {
                truck2TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[0].SetActive(true);
                truck2TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[0].SetActive(true);
                truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[0].SetActive(true);
                truck2TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[0].SetActive(true);
            }
        }

        //Default Tyre Bolt
        if (ssh.currentSelected == 1 && PlayerPrefs.GetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 0) == 0 && !inColorSel && !inTexsel && !inRimsel && inTyresel) // Tyre Bolt
        {
            // Tyre rollback for the truck at index 1: only variation 0 stays active.
            for (int i = 0; i < truck2TireVariations.Length; i++)
            {
                truck2TireVariations[i].SetActive(false);

            }
            truck2TireVariations[0].SetActive(true);
        }




        //Default Color Crow
        if (ssh.currentSelected == 2 && PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[ColorCounterTruck3], 0) == 0) // Color crow

        {
            // Paint rollback for the truck at index 2, with no tab condition.
            Truck3Body.mainTexture = colorTruck3[0];
        }
        //Default Texture Crow
        if (ssh.currentSelected == 2 && PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 0) == 0 && !inColorSel && inTexsel && !inRimsel && !inTyresel)
        {
            // Texture rollback for the truck at index 2, restoring colorTruck3[0].
            Truck3Body.mainTexture = colorTruck3[0];
        }


        //Default Rim Crow
        if (ssh.currentSelected == 2 && PlayerPrefs.GetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 0) == 0 && !inColorSel && !inTexsel && inRimsel && !inTyresel)
        {
            // Rim rollback for the truck at index 2, resetting every variation to rim 0.
            for (int i = 0; i < truck3TireVariations.Length; i++)
            {//reset first//
                for (int j = 0; j <= 3; j++)
                {
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                    truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                }
            }

            for (int i = 0; i < truck3TireVariations.Length; i++)
            {
                truck3TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[0].SetActive(true);
                truck3TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[0].SetActive(true);
                truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[0].SetActive(true);
                truck3TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[0].SetActive(true);
            }
        }
        //Default Tyre Crow
        if (ssh.currentSelected == 2 && PlayerPrefs.GetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 0) == 0 && !inColorSel && !inTexsel && !inRimsel && inTyresel)
        {

            // Tyre rollback for the truck at index 2, leaving variation 0 active.
            for (int i = 0; i < truck3TireVariations.Length; i++)
            {
                truck3TireVariations[i].SetActive(false);

            }
            truck3TireVariations[0].SetActive(true);
        }





        //Default Color Donna
        if (ssh.currentSelected == 3 && PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[ColorCounterTruck4], 0) == 0) // Color Donna

        {
            // Paint rollback for the truck at index 3, with no tab condition.
            Truck4Body.mainTexture = colorTruck4[0];
        }
        //Default Texture donna
        if (ssh.currentSelected == 3 && PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 0) == 0 && !inColorSel && inTexsel && !inRimsel && !inTyresel) // Texture donna
        {
            // Texture rollback for the truck at index 3, restoring colorTruck4[0].
            Truck4Body.mainTexture = colorTruck4[0];
        }



        //Default Rim donna
        if (ssh.currentSelected == 3 && PlayerPrefs.GetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 0) == 0 && !inColorSel && !inTexsel && inRimsel && !inTyresel) // Rim donna
        {
            // Rim rollback for the truck at index 3, resetting every variation to rim 0.
            for (int i = 0; i < truck4TireVariations.Length; i++)
            {//reset first//
                for (int j = 0; j <= 3; j++)
                {
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                    truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                }
            }

            for (int i = 0; i < truck4TireVariations.Length; i++)
            {
                truck4TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[0].SetActive(true);
                truck4TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[0].SetActive(true);
                truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[0].SetActive(true);
                truck4TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[0].SetActive(true);
            }
        }
        //Default Tyre donna
        if (ssh.currentSelected == 3 && PlayerPrefs.GetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 0) == 0 && !inColorSel && !inTexsel && !inRimsel && inTyresel) // Tyre donna
        {
            // Tyre rollback for the truck at index 3, leaving variation 0 active.
            for (int i = 0; i < truck4TireVariations.Length; i++)
            {
                truck4TireVariations[i].SetActive(false);

            }
            truck4TireVariations[0].SetActive(true);
        }





        //Default Color EVEEEEE
        if (ssh.currentSelected == 4 && PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[ColorCounterTruck5], 0) == 0 && inColorSel && !inTexsel && !inRimsel && !inTyresel) // Color 

        {
            // Paint rollback for the truck at index 4; like the one for index 0, it requires the
            // colour tab to be the last one opened.
            Truck5Body.mainTexture = colorTruck5[0];
        }
        //Default Texture EVEEEEEe
        if (ssh.currentSelected == 4 && PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 0) == 0 && !inColorSel && inTexsel && !inRimsel && !inTyresel) // Texture 
        {
            // Texture rollback for the truck at index 4, restoring colorTruck5[0].
            Truck5Body.mainTexture = colorTruck5[0];
        }


        //Default Rim EVEEEE
        if (ssh.currentSelected == 4 && PlayerPrefs.GetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 0) == 0 && !inColorSel && !inTexsel && inRimsel && !inTyresel) // Rim 
        {
            // Rim rollback for the truck at index 4, resetting every variation to rim 0.
            for (int i = 0; i < truck5TireVariations.Length; i++)
            {//reset first//
                for (int j = 0; j <= 3; j++)
                {
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[j].SetActive(false);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[j].SetActive(false);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[j].SetActive(false);
                    truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[j].SetActive(false);
                }
            }

            for (int i = 0; i < truck5TireVariations.Length; i++)
            {
                truck5TireVariations[i].GetComponent<OnEnableAssignRef>().fLRims[0].SetActive(true);
                truck5TireVariations[i].GetComponent<OnEnableAssignRef>().frRims[0].SetActive(true);
                truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rLRims[0].SetActive(true);
                truck5TireVariations[i].GetComponent<OnEnableAssignRef>().rRRims[0].SetActive(true);
            }
        }


        //Default Tyre EVEEEE
        if (ssh.currentSelected == 4 && PlayerPrefs.GetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 0) == 0 && !inColorSel && !inTexsel && !inRimsel && inTyresel) // Tyre 
        {
            // Tyre rollback for the truck at index 4, leaving variation 0 active.
            for (int i = 0; i < truck5TireVariations.Length; i++)
            {
                truck5TireVariations[i].SetActive(false);

            }
            truck5TireVariations[0].SetActive(true);
        }


        // Unlocks the tabs whatever the rollback branches did, undoing any btnFalser left by a
        // preview.
        btnEnabler();


    }

    /// <summary>
    /// Called with a paint index from a colour button of the truck at index 0. It applies the paint
    /// to the body at once as a preview, then either shows the coin price, shows the buy button and
    /// locks the tabs, or, if the paint is owned, hides both and unlocks the tabs. Every paint of
    /// every truck reads the same price, costOfProduct[5].
    /// </summary>
    public void Truck1Color(int temp)
    {
        // The index must be valid in both colorTruck1 and Truck1ColorBtns.
        Truck1Body.mainTexture = colorTruck1[temp];
        // Remembered for BuyBtnColors and the CarSelection rollback, even if the paint turns out
        // to be unowned.
        ColorCounterTruck1 = temp;
        // Unowned means a stored 0 or no key at all, because of the default argument.
        if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[ColorCounterTruck1], 0) == 0)
        {
            BuyBtnUpgradeScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            // Coin icon; the texture methods switch it to the ticket icon.
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
            // Example: every paint shows the same costOfProduct[5] value, whichever index was
            // passed.
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProduct[5 + 0].ToString();
            btnFalser();

        }
        else if (PlayerPrefs.GetInt("PaintUpgrade1" + Truck1ColorBtns[ColorCounterTruck1], 0) == 1)
        {
            // Owned paint: the buy button and price are hidden and the tabs unlocked, and the
            // preview stays as the body's paint.
            BuyBtnUpgradeScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();
        }
    }

    /// <summary>
    /// Texture preview for the truck at index 0, priced in tickets. The price index is the texture
    /// index plus 2: for example, texture 3 reads costOfProductTickets[5]. So that array needs at
    /// least two more entries than there are textures.
    /// </summary>
    public void Truck1Texture(int temp)
    {
        // Overwrites whatever paint or texture was on the body.
        Truck1Body.mainTexture = textureTruck1[temp];


        TextureCounterTruck1 = temp;
        // Unowned texture: show the buy button and the ticket price, and lock the tabs.
        if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 0) == 0)
        {
            BuyBtnTextureScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            // Ticket icon, matching the currency BuybtnTextures charges.
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.Ticketimg;
            // Example: texture 0 shows costOfProductTickets[2].
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2].ToString();
            btnFalser();
        }

        // This is a separate if rather than an else, but both tests read the same key and neither
        // branch writes it, so at most one runs.
        if (PlayerPrefs.GetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 0) == 1)
        {
            BuyBtnTextureScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();

        }
    }


    /// <summary>
    /// Paint preview for the truck at index 1; same steps and the same costOfProduct[5] price as
    /// Truck1Color, keyed by PaintUpgrade2.
    /// </summary>
    public void Truck2Color(int temp)
    {
        Truck2Body.mainTexture = colorTruck2[temp];

        ColorCounterTruck2 = temp;
        // Unowned paint locks the tabs and shows the buy button after the price is set.
        if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[ColorCounterTruck2], 0) == 0)
        {
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
            // The price is shared by all paints of all trucks.
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProduct[5 + 0].ToString();
            BuyBtnUpgradeScene.SetActive(true);
            btnFalser();

        }

        if (PlayerPrefs.GetInt("PaintUpgrade2" + Truck2ColorBtns[ColorCounterTruck2], 0) == 1)
        {

            BuyBtnUpgradeScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();
        }
        // Writes a console message on every call.
        Debug.Log("IschangingColor");
    }

    /// <summary>
    /// Texture preview for the truck at index 1; the ticket price is at TextureCounterTruck2 + 2.
    /// </summary>
    public void Truck2Texture(int temp)
    {
        Truck2Body.mainTexture = textureTruck2[temp];


        TextureCounterTruck2 = temp;
        // Unowned texture: buy button, ticket icon and price, and the tabs locked.
        if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 0) == 0)
        {
            BuyBtnTextureScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.Ticketimg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2].ToString();
            btnFalser();
        }

        if (PlayerPrefs.GetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 0) == 1)
        {
            BuyBtnTextureScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();

        }
    }

    /// <summary>
    /// Paint preview for the truck at index 2, keyed by PaintUpgrade3 plus the colour button.
    /// </summary>
    public void Truck3Color(int temp)
    {
        Truck3Body.mainTexture = colorTruck3[temp];


        ColorCounterTruck3 = temp;

        // Unowned paint: coin price costOfProduct[5], buy button, tabs locked.
        if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[ColorCounterTruck3], 0) == 0)
        {
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProduct[5 + 0].ToString();
            BuyBtnUpgradeScene.SetActive(true);
            btnFalser();

        }

        if (PlayerPrefs.GetInt("PaintUpgrade3" + Truck3ColorBtns[ColorCounterTruck3], 0) == 1)
        {

            BuyBtnUpgradeScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();
        }
    }

    /// <summary>
    /// Texture preview for the truck at index 2; the ticket price is at TextureCounterTruck3 + 2.
    /// </summary>
    public void Truck3Texture(int temp)
    {
        Truck3Body.mainTexture = textureTruck3[temp];


        TextureCounterTruck3 = temp;
        // Unowned texture: buy button, ticket price, tabs locked; owned texture: the reverse in
        // the next test.
        if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 0) == 0)
        {
            BuyBtnTextureScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.Ticketimg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2].ToString();
            btnFalser();

        }

        if (PlayerPrefs.GetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 0) == 1)
        {
            BuyBtnTextureScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();

        }
    }

    /// <summary>
    /// Paint preview for the truck at index 3, keyed by PaintUpgrade4 plus the colour button.
    /// </summary>
    public void Truck4Color(int temp)
    {
        Truck4Body.mainTexture = colorTruck4[temp];

        ColorCounterTruck4 = temp;

        // Unowned paint: coin price, buy button, tabs locked.
        if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[ColorCounterTruck4], 0) == 0)
        {
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProduct[5 + 0].ToString();
            BuyBtnUpgradeScene.SetActive(true);
            btnFalser();

        }


        if (PlayerPrefs.GetInt("PaintUpgrade4" + Truck4ColorBtns[ColorCounterTruck4], 0) == 1)
        {
            BuyBtnUpgradeScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();
        }
    }

    /// <summary>
    /// Texture preview for the truck at index 3; the ticket price is at TextureCounterTruck4 + 2.
    /// </summary>
    public void Truck4Texture(int temp)
    {
        Truck4Body.mainTexture = textureTruck4[temp];

        TextureCounterTruck4 = temp;
        // Unowned texture: buy button, ticket price, tabs locked.
        if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 0) == 0)
        {
            BuyBtnTextureScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.Ticketimg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2].ToString();
            btnFalser();

        }

        if (PlayerPrefs.GetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 0) == 1)
        {
            BuyBtnTextureScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();

        }
    }

    /// <summary>
    /// Paint preview for the truck at index 4, keyed by PaintUpgrade5 plus the colour button.
    /// </summary>
    public void Truck5Color(int temp)
    {
        Truck5Body.mainTexture = colorTruck5[temp];


        ColorCounterTruck5 = temp;

        // Unowned paint: coin price, buy button, tabs locked.
        if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[ColorCounterTruck5], 0) == 0)
        {
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.CoinsImg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProduct[5 + 0].ToString();
            BuyBtnUpgradeScene.SetActive(true);
            btnFalser();

        }

        if (PlayerPrefs.GetInt("PaintUpgrade5" + Truck5ColorBtns[ColorCounterTruck5], 0) == 1)
        {
            BuyBtnUpgradeScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();
        }
    }

    /// <summary>
    /// Texture preview for the truck at index 4; the ticket price is at TextureCounterTruck5 + 2.
    /// </summary>
    public void Truck5Texture(int temp)
    {
        Truck5Body.mainTexture = textureTruck5[temp];

        TextureCounterTruck5 = temp;
        // Unowned texture: buy button, ticket price, tabs locked.
        if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 0) == 0)
        {
            BuyBtnTextureScene.SetActive(true);
            ssh.UpgradesTextImage.SetActive(true);
            ssh.UpgradesTextImage.GetComponent<Image>().sprite = ssh.Ticketimg;
            ssh.UpgradesText.text = StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2].ToString();
            btnFalser();

        }

        if (PlayerPrefs.GetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 0) == 1)
        {
            BuyBtnTextureScene.SetActive(false);
            ssh.UpgradesTextImage.SetActive(false);
            btnEnabler();

        }
    }

    /// <summary>
    /// Switches every object in Glows off; nothing is switched back on here.
    /// </summary>
    public void GlowManager(int temp)
    {
        // With an empty Glows array, nothing happens.
        for (int i = 0; i < Glows.Length; i++)
        {
            Glows[i].SetActive(false);
        }
    }


    /// <summary>
    /// Buys the paint currently previewed on the truck in view, its ColorCounterTruckN, for
    /// costOfProduct[5] coins. The result of buyCurrentProduct(5) picks the branch: false shows
    /// notEnoughCoins, and true still needs the balance here to cover the price. If the balance
    /// falls short, nothing visible changes.
    /// </summary>
    public void BuyBtnColors()
    {
        // One block per truck index; a currentSelected outside 0 to 4 does nothing.
        if (ssh.currentSelected == 0)  // Color 
        {
            // The same product index 5 is used for every truck and every paint.
            if (StoreScriptHandler.storeScript.buyCurrentProduct(5 + 0))
            {
                // Example: with 500 coins and a price of 200, setTotalEarnedCoins receives 300.
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfProduct[5 + 0])
                {
                    // The balance is read again for the subtraction rather than reused from the
                    // test above.
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfProduct[5 + 0]);
                    // Refreshes the coin display after the new balance is stored.
                    MainMenuScriptHandler.mmsh.updateCoins();


                    // The unlock is saved under the previewed colour's key, which is what
                    // GotoColorSelection and CarSelection read later.
                    PlayerPrefs.SetInt("PaintUpgrade1" + Truck1ColorBtns[ColorCounterTruck1], 1);

                    // Removes the lock overlay, child 2 of that colour's button.
                    Truck1ColorBtns[ColorCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnUpgradeScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    // Unlocks the tabs that the preview had locked.
                    btnEnabler();

                }
            }
            else
            {
                // Shown whenever buyCurrentProduct(5) returns false.
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        else if (ssh.currentSelected == 1)  //Color
        {
            // Same purchase for the truck at index 1, unlocking ColorCounterTruck2 under
            // PaintUpgrade2.
            if (StoreScriptHandler.storeScript.buyCurrentProduct(5 + 0))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfProduct[5 + 0])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfProduct[5 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();


                    // Saved flag for the previewed colour of the truck at index 1.
                    PlayerPrefs.SetInt("PaintUpgrade2" + Truck2ColorBtns[ColorCounterTruck2], 1);

                    Truck2ColorBtns[ColorCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnUpgradeScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }
        else if (ssh.currentSelected == 2)  //Color
        {
            // Same purchase for the truck at index 2, unlocking ColorCounterTruck3 under
            // PaintUpgrade3.
            if (StoreScriptHandler.storeScript.buyCurrentProduct(5 + 0))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfProduct[5 + 0])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfProduct[5 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();


                    // Saved flag for the previewed colour of the truck at index 2.
                    PlayerPrefs.SetInt("PaintUpgrade3" + Truck3ColorBtns[ColorCounterTruck3], 1);

                    Truck3ColorBtns[ColorCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnUpgradeScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }
        else if (ssh.currentSelected == 3)  //Color
        {
            // Same purchase for the truck at index 3, unlocking ColorCounterTruck4 under
            // PaintUpgrade4.
            if (StoreScriptHandler.storeScript.buyCurrentProduct(5 + 0))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfProduct[5 + 0])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfProduct[5 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();


                    // Saved flag for the previewed colour of the truck at index 3.
                    PlayerPrefs.SetInt("PaintUpgrade4" + Truck4ColorBtns[ColorCounterTruck4], 1);

                    Truck4ColorBtns[ColorCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnUpgradeScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }
        else if (ssh.currentSelected == 4)  //Color
        {
            // Same purchase for the truck at index 4, unlocking ColorCounterTruck5 under
            // PaintUpgrade5.
            if (StoreScriptHandler.storeScript.buyCurrentProduct(5 + 0))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfProduct[5 + 0])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfProduct[5 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();


                    // Saved flag for the previewed colour of the truck at index 4.
                    PlayerPrefs.SetInt("PaintUpgrade5" + Truck5ColorBtns[ColorCounterTruck5], 1);

                    Truck5ColorBtns[ColorCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnUpgradeScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }
    } // close BuyBtnColors Function 
    /// <summary>
    /// Buys the previewed texture of the truck in view with tickets. Up to five branches are tried
    /// in order. Each tests a texture button slot and calls buyCurrentProductTickets with one
    /// product index from 2 to 6, and the chain stops at the first call that returns true.
    /// Whichever branch wins, the ticket test, the charge and the saved flag all use
    /// TextureCounterTruckN and its price index plus 2. If every call returns false,
    /// notEnoughTickets is shown.
    /// </summary>
    public void BuybtnTextures()
    {
        // One block per truck index; a currentSelected outside 0 to 4 does nothing.
        if (ssh.currentSelected == 0)  // Texure 
        {
            // A Unity object used as a condition is true when it is assigned and not destroyed.
            // Example: if the call with 2 returns false and the call with 3 returns true, the
            // second branch runs, and for previewed texture 4 it charges costOfProductTickets[6].
            if (Truck1TextureBtns[0] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 2))
            {
                // If the tickets do not cover the price, the branch is still taken and nothing
                // visible happens.
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2])
                {
                    // Example: 40 tickets and a price of 15 store 25.
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2]);
                    // The same display refresh used after coin purchases is called after the
                    // ticket change.
                    MainMenuScriptHandler.mmsh.updateCoins();

                    // The flag is saved under the previewed texture's button, which
                    // GotoTextureSelection and CarSelection read.
                    PlayerPrefs.SetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 1);

                    // Removes the lock overlay of the texture that was bought.
                    Truck1TextureBtns[TextureCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1TextureBtns[1] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 3))
            {
                // Second branch: it is reached only when the call with 2 returned false, and it
                // charges the same previewed-texture price.
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 1);

                    Truck1TextureBtns[TextureCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1TextureBtns[2] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 4))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 1);

                    Truck1TextureBtns[TextureCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1TextureBtns[3] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 5))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 1);

                    Truck1TextureBtns[TextureCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1TextureBtns[4] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 6))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck1 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade1" + Truck1TextureBtns[TextureCounterTruck1], 1);

                    Truck1TextureBtns[TextureCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                // Reached only when all five calls return false or the button slots are
                // unassigned.
                ssh.notEnoughTickets.SetActive(true);
            }

        }
        else if (ssh.currentSelected == 1)  // Texure 
        {
            // Same chain for the truck at index 1, charging
            // costOfProductTickets[TextureCounterTruck2 + 2] and saving under TextureUpgrade2.
            if (Truck2TextureBtns[0] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 2))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 1);

                    Truck2TextureBtns[TextureCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TextureBtns[1] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 3))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 1);

                    Truck2TextureBtns[TextureCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TextureBtns[2] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 4))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 1);

                    Truck2TextureBtns[TextureCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TextureBtns[3] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 5))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 1);

                    Truck2TextureBtns[TextureCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TextureBtns[4] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 6))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck2 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade2" + Truck2TextureBtns[TextureCounterTruck2], 1);

                    Truck2TextureBtns[TextureCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                // Shown when no branch for the truck at index 1 was taken.
                ssh.notEnoughTickets.SetActive(true);
            }

        }
        else if (ssh.currentSelected == 2)  // Texure 
        {
            // Same chain for the truck at index 2, with TextureCounterTruck3 and TextureUpgrade3.
            if (Truck3TextureBtns[0] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 2))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 1);

                    Truck3TextureBtns[TextureCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TextureBtns[1] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 3))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 1);

                    Truck3TextureBtns[TextureCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TextureBtns[2] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 4))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 1);

                    Truck3TextureBtns[TextureCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TextureBtns[3] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 5))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 1);

                    Truck3TextureBtns[TextureCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TextureBtns[4] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 6))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck3 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade3" + Truck3TextureBtns[TextureCounterTruck3], 1);

                    Truck3TextureBtns[TextureCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughTickets.SetActive(true);
            }

        }

        else if (ssh.currentSelected == 3)  // Texure 
        {
            // Same chain for the truck at index 3, with TextureCounterTruck4 and TextureUpgrade4.
            if (Truck4TextureBtns[0] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 2))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 1);

                    Truck4TextureBtns[TextureCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TextureBtns[1] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 3))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 1);

                    Truck4TextureBtns[TextureCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TextureBtns[2] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 4))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 1);

                    Truck4TextureBtns[TextureCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TextureBtns[3] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 5))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 1);

                    Truck4TextureBtns[TextureCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TextureBtns[4] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 6))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck4 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade4" + Truck4TextureBtns[TextureCounterTruck4], 1);

                    Truck4TextureBtns[TextureCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                ssh.notEnoughTickets.SetActive(true);
            }

        }

        else if (ssh.currentSelected == 4)  // Texure 
        {
            // Same chain for the truck at index 4, with TextureCounterTruck5 and TextureUpgrade5.
            if (Truck5TextureBtns[0] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 2))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 1);

                    Truck5TextureBtns[TextureCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TextureBtns[1] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 3))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 1);

                    Truck5TextureBtns[TextureCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TextureBtns[2] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 4))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 1);

                    Truck5TextureBtns[TextureCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TextureBtns[3] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 5))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 1);

                    Truck5TextureBtns[TextureCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TextureBtns[4] && StoreScriptHandler.storeScript.buyCurrentProductTickets(0 + 6))
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedTickets() >= StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2])
                {
                    StoreScriptHandler.storeScript.setTotalEarnedTickets(StoreScriptHandler.storeScript.getTotalEarnedTickets() - StoreScriptHandler.storeScript.costOfProductTickets[TextureCounterTruck5 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("TextureUpgrade5" + Truck5TextureBtns[TextureCounterTruck5], 1);

                    Truck5TextureBtns[TextureCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuyBtnTextureScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                // Shown when no branch for the truck at index 4 was taken.
                ssh.notEnoughTickets.SetActive(true);
            }

        }


    } // close BuyBtnTextures Function

    /// <summary>
    /// Buys the rim that TruckRims last applied to the truck in view. The branches test rim slots 0
    /// to 3 in order, and in each one buyCurrentProduct_Rims(slot, truck index) is called before
    /// selectedRimNumber is compared. Example: with rim 2 selected, the call runs for slots 0 and 1
    /// as well, and for slot 3 too if the call for slot 2 returns false. The price comes from the
    /// slot's entry, while the flag and rimNumber key use RimCounterTruckN.
    /// </summary>
    public void BuyRims()
    {

        // This is a separate if rather than an else chain with the blocks below; currentSelected
        // does not change inside, so at most one block runs.
        if (ssh.currentSelected == 0)  // Rims
        {
            // Slot 0 branch; rim 0 is already owned from Start, so this branch charges for a rim
            // that GotoRimsSelection shows unlocked.
            if (Truck1RimBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 0, 0) && selectedRimNumber == 0)
            {
                // If the coins fall short, the branch is taken and nothing visible happens.
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 0])
                {

                    // Example: 1000 coins and a slot price of 350 leave 650.
                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    // Saved under the previewed rim's button, the same key TruckRims and
                    // GotoRimsSelection read.
                    PlayerPrefs.SetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 1);
                    // rimNumber1 now records the bought rim as this truck's choice.
                    PlayerPrefs.SetInt("rimNumber1", RimCounterTruck1);

                    // Removes the lock overlay of the bought rim.
                    Truck1RimBtn[RimCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1RimBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 1, 0) && selectedRimNumber == 1)
            {
                // Slot 1 branch; its price is costOfUpgradesTruck1_Rims[1].
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 1);
                    Truck1RimBtn[RimCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    PlayerPrefs.SetInt("rimNumber1", RimCounterTruck1);
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1RimBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 2, 0) && selectedRimNumber == 2)
            {
                // Slot 2 branch; its price is costOfUpgradesTruck1_Rims[2].
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 1);

                    Truck1RimBtn[RimCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    PlayerPrefs.SetInt("rimNumber1", RimCounterTruck1);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck1RimBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 3, 0) && selectedRimNumber == 3)
            {
                // Slot 3 branch; its price is costOfUpgradesTruck1_Rims[3].
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Rims[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("UpgradeRim1" + Truck1RimBtn[RimCounterTruck1], 1);

                    Truck1RimBtn[RimCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    PlayerPrefs.SetInt("rimNumber1", RimCounterTruck1);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else
            {
                // Reached when no branch matched, including when every purchase call returned
                // false or selectedRimNumber was outside 0 to 3.
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 1, using costOfUpgradesTruck2_Rims, UpgradeRim2 and
        // rimNumber2.
        if (ssh.currentSelected == 1)  // Rims Truck 2
        {
            // The truck index 1 is passed as the second argument of the purchase call.
            if (Truck2RimBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 0, 1) && selectedRimNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 0])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 1);
                    PlayerPrefs.SetInt("rimNumber2", RimCounterTruck2);

                    Truck2RimBtn[RimCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2RimBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 1, 1) && selectedRimNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber2", RimCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 1);

                    Truck2RimBtn[RimCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2RimBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 2, 1) && selectedRimNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber2", RimCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 1);

                    Truck2RimBtn[RimCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck2RimBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 3, 1) && selectedRimNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Rims[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber2", RimCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeRim2" + Truck2RimBtn[RimCounterTruck2], 1);

                    Truck2RimBtn[RimCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 2, using costOfUpgradesTruck3_Rims, UpgradeRim3 and
        // rimNumber3.
        if (ssh.currentSelected == 2)  // Rims Truck 3
        {
            // Slot order and evaluation order are the same as for the truck at index 0.
            if (Truck3RimBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 0, 2) && selectedRimNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 0])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("rimNumber3", RimCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 1);

                    Truck3RimBtn[RimCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3RimBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 1, 2) && selectedRimNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber3", RimCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 1);

                    Truck3RimBtn[RimCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3RimBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 2, 2) && selectedRimNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber3", RimCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 1);

                    Truck3RimBtn[RimCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck3RimBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 3, 2) && selectedRimNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Rims[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber3", RimCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeRim3" + Truck3RimBtn[RimCounterTruck3], 1);

                    Truck3RimBtn[RimCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 3, using costOfUpgradesTruck4_Rims, UpgradeRim4 and
        // rimNumber4.
        if (ssh.currentSelected == 3)  // Rims Truck 4
        {
            // The purchase call receives truck index 3.
            if (Truck4RimBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 0, 3) && selectedRimNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 0])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber4", RimCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 1);

                    Truck4RimBtn[RimCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4RimBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 1, 3) && selectedRimNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber4", RimCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 1);

                    Truck4RimBtn[RimCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4RimBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 2, 3) && selectedRimNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber4", RimCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 1);

                    Truck4RimBtn[RimCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck4RimBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 3, 3) && selectedRimNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Rims[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber4", RimCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeRim4" + Truck4RimBtn[RimCounterTruck4], 1);

                    Truck4RimBtn[RimCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 4, using costOfUpgradesTruck5_Rims, UpgradeRim5 and
        // rimNumber5.
        if (ssh.currentSelected == 4)  // Rims Truck 5
        {
            // The purchase call receives truck index 4.
            if (Truck5RimBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 0, 4) && selectedRimNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 0])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber5", RimCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 1);

                    Truck5RimBtn[RimCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5RimBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 1, 4) && selectedRimNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber5", RimCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 1);

                    Truck5RimBtn[RimCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5RimBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 2, 4) && selectedRimNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber5", RimCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 1);

                    Truck5RimBtn[RimCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck5RimBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Rims(0 + 3, 4) && selectedRimNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Rims[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("rimNumber5", RimCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeRim5" + Truck5RimBtn[RimCounterTruck5], 1);

                    Truck5RimBtn[RimCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnRimsScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                // Shown when no rim branch for the truck at index 4 was taken.
                ssh.notEnoughCoins.SetActive(true);
            }
        }

    } // close BuyRims Function

    /// <summary>
    /// Buys the tyre variation TruckTyres last showed, with the same structure as BuyRims. Slots 0
    /// to 3 are tried in order, and buyCurrentProduct_Tires(slot, truck index) runs before
    /// selectedTireNumber is compared. The slot sets the price, and TyreCounterTruckN sets the
    /// saved flag and the tireVariationNumber key.
    /// </summary>
    public void BuyTyres()
    {

        // Separate if blocks per truck; at most one runs because currentSelected is fixed during
        // the call.
        if (ssh.currentSelected == 0)  // Tyres
        {
            // Slot 0 branch; variation 0 is already owned from Start.
            if (Truck1TyreBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 0, 0) && selectedTireNumber == 0)
            {
                // Too few coins leaves the branch without any visible change.
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 0])
                {

                    // Example: 800 coins minus a price of 300 stores 500.
                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    // tireVariationNumber1 becomes the saved choice for this truck.
                    PlayerPrefs.SetInt("tireVariationNumber1", TyreCounterTruck1);
                    // The flag is keyed by the previewed tyre's button, which TruckTyres and
                    // GotoTyreSelection read.
                    PlayerPrefs.SetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 1);

                    // Removes the bought tyre's lock overlay.
                    Truck1TyreBtn[TyreCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck1TyreBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 1, 0) && selectedTireNumber == 1)
            {
                // Slot 1 branch; it does the same steps with the display refresh placed after the
                // UI changes.
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    PlayerPrefs.SetInt("tireVariationNumber1", TyreCounterTruck1);
                    PlayerPrefs.SetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 1);

                    Truck1TyreBtn[TyreCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    btnEnabler();

                }
            }
            else if (Truck1TyreBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 2, 0) && selectedTireNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 2])
                {

                    // Slot 2 branch; the balance is computed inline instead of through a local.
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber1", TyreCounterTruck1);
                    PlayerPrefs.SetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 1);

                    Truck1TyreBtn[TyreCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck1TyreBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 3, 0) && selectedTireNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 3])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck1_Tires[0 + 3]);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber1", TyreCounterTruck1);
                    PlayerPrefs.SetInt("UpgradeTyre1" + Truck1TyreBtn[TyreCounterTruck1], 1);

                    Truck1TyreBtn[TyreCounterTruck1].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                // Reached when no slot branch was taken for the truck at index 0.
                ssh.notEnoughCoins.SetActive(true);
            }
        }
        // Block for the truck at index 1, using costOfUpgradesTruck2_Tires, UpgradeTyre2 and
        // tireVariationNumber2.
        if (ssh.currentSelected == 1)  // Tyres Truck 2
        {
            // The purchase call receives truck index 1.
            if (Truck2TyreBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 0, 1) && selectedTireNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 0])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 0];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber2", TyreCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 1);

                    Truck2TyreBtn[TyreCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TyreBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 1, 1) && selectedTireNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 1])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 1];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber2", TyreCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 1);

                    Truck2TyreBtn[TyreCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck2TyreBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 2, 1) && selectedTireNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 2])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 2];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber2", TyreCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 1);

                    Truck2TyreBtn[TyreCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck2TyreBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 3, 1) && selectedTireNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 3])
                {

                    int minus = StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck2_Tires[0 + 3];
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(minus);
                    MainMenuScriptHandler.mmsh.updateCoins();
                    PlayerPrefs.SetInt("tireVariationNumber2", TyreCounterTruck2);
                    PlayerPrefs.SetInt("UpgradeTyre2" + Truck2TyreBtn[TyreCounterTruck2], 1);

                    Truck2TyreBtn[TyreCounterTruck2].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }
        // Block for the truck at index 2, using costOfUpgradesTruck3_Tires, UpgradeTyre3 and
        // tireVariationNumber3.
        if (ssh.currentSelected == 2)  // Tyres Truck 3
        {
            if (Truck3TyreBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 0, 2) && selectedTireNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 0])
                {

                    // Balance minus the slot price is stored, then the display is refreshed.
                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber3", TyreCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 1);

                    Truck3TyreBtn[TyreCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TyreBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 1, 2) && selectedTireNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 1])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 1]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber3", TyreCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 1);

                    Truck3TyreBtn[TyreCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck3TyreBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 2, 2) && selectedTireNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 2])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber3", TyreCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 1);

                    Truck3TyreBtn[TyreCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck3TyreBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 3, 2) && selectedTireNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 3])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck3_Tires[0 + 3]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber3", TyreCounterTruck3);
                    PlayerPrefs.SetInt("UpgradeTyre3" + Truck3TyreBtn[TyreCounterTruck3], 1);

                    Truck3TyreBtn[TyreCounterTruck3].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 3, using costOfUpgradesTruck4_Tires, UpgradeTyre4 and
        // tireVariationNumber4.
        if (ssh.currentSelected == 3)  // Tyres Truck 4
        {
            // The purchase call receives truck index 3.
            if (Truck4TyreBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 0, 3) && selectedTireNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 0])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber4", TyreCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 1);

                    Truck4TyreBtn[TyreCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TyreBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 1, 3) && selectedTireNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 1])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 1]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber4", TyreCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 1);

                    Truck4TyreBtn[TyreCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck4TyreBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 2, 3) && selectedTireNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 2])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber4", TyreCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 1);

                    Truck4TyreBtn[TyreCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck4TyreBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 3, 3) && selectedTireNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 3])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck4_Tires[0 + 3]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber4", TyreCounterTruck4);
                    PlayerPrefs.SetInt("UpgradeTyre4" + Truck4TyreBtn[TyreCounterTruck4], 1);

                    Truck4TyreBtn[TyreCounterTruck4].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                ssh.notEnoughCoins.SetActive(true);
            }
        }

        // Block for the truck at index 4, using costOfUpgradesTruck5_Tires, UpgradeTyre5 and
        // tireVariationNumber5.
        if (ssh.currentSelected == 4)  // Tyres Truck 5
        {
            // The purchase call receives truck index 4.
            if (Truck5TyreBtn[0] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 0, 4) && selectedTireNumber == 0)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 0])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 0]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber5", TyreCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 1);

                    Truck5TyreBtn[TyreCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TyreBtn[1] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 1, 4) && selectedTireNumber == 1)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 1])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 1]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber5", TyreCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 1);

                    Truck5TyreBtn[TyreCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }
            else if (Truck5TyreBtn[2] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 2, 4) && selectedTireNumber == 2)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 2])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 2]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber5", TyreCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 1);

                    Truck5TyreBtn[TyreCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else if (Truck5TyreBtn[3] && StoreScriptHandler.storeScript.buyCurrentProduct_Tires(0 + 3, 4) && selectedTireNumber == 3)
            {
                if (StoreScriptHandler.storeScript.getTotalEarnedCoins() >= StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 3])
                {

                    StoreScriptHandler.storeScript.setTotalEarnedCoins(StoreScriptHandler.storeScript.getTotalEarnedCoins() - StoreScriptHandler.storeScript.costOfUpgradesTruck5_Tires[0 + 3]);
                    MainMenuScriptHandler.mmsh.updateCoins();

                    PlayerPrefs.SetInt("tireVariationNumber5", TyreCounterTruck5);
                    PlayerPrefs.SetInt("UpgradeTyre5" + Truck5TyreBtn[TyreCounterTruck5], 1);

                    Truck5TyreBtn[TyreCounterTruck5].transform.GetChild(2).gameObject.SetActive(false); //As means upgraded, remove Lock
                    BuybtnTyreScene.SetActive(false);
                    ssh.UpgradesTextImage.SetActive(false);
                    btnEnabler();

                }
            }

            else
            {
                // Shown when no tyre branch for the truck at index 4 was taken.
                ssh.notEnoughCoins.SetActive(true);
            }
        }

    } // close BuyTyres Function

} // close Class
