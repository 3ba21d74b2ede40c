/*
 * Moves item and upgrade state between the scene's shop components and the shared
 * GameInformation.information record, and asks that record to save itself. When it starts, it
 * either loads saved costs, counts and tick values into the five component arrays, or, when
 * newGame is nonzero, seeds the record from the components' own values and resets the resource
 * totals. Later, SaveUpgradesNow, SaveUpgradesMainMenu, OnDestroy and OnApplicationPause each copy
 * the same values back from the components to the record and then call Save. The last three first
 * strip any running double-tap bonus from the per-click values. Every path needs the arrays to
 * hold enough assigned elements for the fixed indices it touches.
 */
using UnityEngine;

/// <summary>
/// Holds no state of its own beyond five inspector-assigned arrays. Every value it reads or writes
/// lives either on the referenced manager components or on GameInformation.information. The pairing
/// between array slots and record fields is positional and fixed in code: items[i] pairs with the
/// item(i+2) fields, wateritems[0] pairs with the item1 fields, and wooditems[i], upgrades[i] and
/// woodupgrades[i] pair with the fields that carry the same digit. Reordering an array in the
/// inspector therefore changes which saved values each component receives.
/// </summary>
public class SaveUpgrades : MonoBehaviour
{
    /// <summary>
    /// Water-side item components. Only element 0 is ever read or written, and it pairs with
    /// item1cost, item1count and item1tickValue on the record. Unlike the other item kinds it
    /// carries a single cost rather than one cost per resource. Elements after index 0 are ignored
    /// by every method here. An empty array, or a null element 0, throws as soon as any load or
    /// save reaches the water block.
    /// </summary>
    public ItemManagerWater[] wateritems;
    /// <summary>
    /// Upgrade components, indexed 0 through 6 in every method, so the array needs at least seven
    /// assigned elements. Each element contributes six resource costs and a count. No tickValue is
    /// copied for upgrades, unlike the item arrays. Slot i maps to the upgrade fields with digit i;
    /// for example, upgrades[4] pairs with upgrade4pickcost through upgrade4count. That gives 49
    /// values per pass.
    /// </summary>
    public UpgradeManager[] upgrades;
    /// <summary>
    /// Wood-side upgrade components, also indexed 0 through 6, so seven assigned elements are
    /// required. Like upgrades, each carries six costs and a count but no tick value, giving 49
    /// values per pass. Slot i maps to the woodupgrade fields with the same digit; for example,
    /// woodupgrades[6] pairs with woodupgrade6pickcost and the six fields beside it.
    /// </summary>
    public UpgradeManagerWood[] woodupgrades;
    /// <summary>
    /// Item components indexed 0 through 6, whose record fields are offset by two: items[0] pairs
    /// with the item2 fields and items[6] with the item8 fields. The item1 names belong to the
    /// single water item instead. Each element contributes six costs, a count and a tickValue,
    /// eight values in all. The seven elements therefore account for 56 copied values in each load
    /// or save.
    /// </summary>
    public ItemManager[] items;
    /// <summary>
    /// Wood-side item components indexed 0 through 5, with no offset: wooditems[i] pairs with the
    /// wooditem fields carrying digit i. Each element carries the same eight values as an items
    /// element, giving 48 per pass. Index 6 is never touched for this array, even though both
    /// upgrade arrays go up to 6, so six assigned elements are enough. Adding the water item's 3
    /// values, one full pass copies 3 + 56 + 48 + 49 + 49 = 205 values.
    /// </summary>
    public ItemManagerWood[] wooditems;
	// Use this for initialization
	void Start () {
        // Start runs once, when Unity first enables this component. If a save method ran before
        // it, that method would write the components' inspector values over whatever the record
        // held. gamePlayPage is set to 1 before the branch, so it holds that value whichever path
        // is taken.
        GameInformation.information.gamePlayPage = 1;
        // newGame == 0 selects the load direction, pushing record values into the components. Any
        // other value, negative numbers included, selects the else branch. That branch treats the
        // components' current values as the starting state, writes them into the record and resets
        // the resource totals. This method never changes newGame itself, so whatever value the
        // record holds decides the direction each time this component starts.
        if (GameInformation.information.newGame == 0)
        {
 
            // Load block for items[0], which is fed from the item2 fields, not item1; for example,
            // a saved item2count of 3 becomes items[0].count = 3. If items has fewer than seven
            // elements, the IndexOutOfRangeException from a later block stops Start partway.
            // Elements loaded before that point keep the saved values, and the rest keep their
            // inspector values.
            items[0].pickcost = GameInformation.information.item2pickcost;
            items[0].woodcost = GameInformation.information.item2woodcost;
            items[0].stonecost = GameInformation.information.item2stonecost;
            items[0].ironcost = GameInformation.information.item2ironcost;
            items[0].goldcost = GameInformation.information.item2goldcost;
            items[0].diamondcost = GameInformation.information.item2diamondcost;
            items[0].count = GameInformation.information.item2count;
            items[0].tickValue = GameInformation.information.item2tickValue;

            // items[1] takes the item3 fields, keeping the fixed offset of two between array index
            // and name digit. The eight assignments in a block touch separate fields, so their
            // order inside the block has no effect. Only the pairing of index to field prefix
            // matters.
            items[1].pickcost = GameInformation.information.item3pickcost;
            items[1].woodcost = GameInformation.information.item3woodcost;
            items[1].stonecost = GameInformation.information.item3stonecost;
            items[1].ironcost = GameInformation.information.item3ironcost;
            items[1].goldcost = GameInformation.information.item3goldcost;
            items[1].diamondcost = GameInformation.information.item3diamondcost;
            items[1].count = GameInformation.information.item3count;
            items[1].tickValue = GameInformation.information.item3tickValue;

            // items[2] receives the item4 values. If this element is null, the first assignment
            // throws NullReferenceException. None of its eight fields are then set, and no later
            // block in Start runs.
            items[2].pickcost = GameInformation.information.item4pickcost;
            items[2].woodcost = GameInformation.information.item4woodcost;
            items[2].stonecost = GameInformation.information.item4stonecost;
            items[2].ironcost = GameInformation.information.item4ironcost;
            items[2].goldcost = GameInformation.information.item4goldcost;
            items[2].diamondcost = GameInformation.information.item4diamondcost;
            items[2].count = GameInformation.information.item4count;
            items[2].tickValue = GameInformation.information.item4tickValue;

            // items[3] pairs with item5, that is, index 3 plus the offset of 2. All six cost
            // fields are loaded even when the record holds zero for one of them. A saved zero cost
            // therefore replaces a nonzero inspector value on the component.
            items[3].pickcost = GameInformation.information.item5pickcost;
            items[3].woodcost = GameInformation.information.item5woodcost;
            items[3].stonecost = GameInformation.information.item5stonecost;
            items[3].ironcost = GameInformation.information.item5ironcost;
            items[3].goldcost = GameInformation.information.item5goldcost;
            items[3].diamondcost = GameInformation.information.item5diamondcost;
            items[3].count = GameInformation.information.item5count;
            items[3].tickValue = GameInformation.information.item5tickValue;

            // items[4] receives the item6 values. Nothing here recomputes tickValue from count or
            // from the costs, so the component receives exactly the pair of values that was last
            // stored in the record.
            items[4].pickcost = GameInformation.information.item6pickcost;
            items[4].woodcost = GameInformation.information.item6woodcost;
            items[4].stonecost = GameInformation.information.item6stonecost;
            items[4].ironcost = GameInformation.information.item6ironcost;
            items[4].goldcost = GameInformation.information.item6goldcost;
            items[4].diamondcost = GameInformation.information.item6diamondcost;
            items[4].count = GameInformation.information.item6count;
            items[4].tickValue = GameInformation.information.item6tickValue;

            // items[5] is loaded from the item7 fields. The same eight fields are written back in
            // the save paths under the same names, so a value loaded here and left unchanged is
            // saved again as is.
            items[5].pickcost = GameInformation.information.item7pickcost;
            items[5].woodcost = GameInformation.information.item7woodcost;
            items[5].stonecost = GameInformation.information.item7stonecost;
            items[5].ironcost = GameInformation.information.item7ironcost;
            items[5].goldcost = GameInformation.information.item7goldcost;
            items[5].diamondcost = GameInformation.information.item7diamondcost;
            items[5].count = GameInformation.information.item7count;
            items[5].tickValue = GameInformation.information.item7tickValue;

            // items[6] is loaded from the item8 fields. This is the highest index read from items,
            // which is why the array needs at least seven entries. An eighth or later element
            // keeps its inspector values, because this class has no record fields for it.
            items[6].pickcost = GameInformation.information.item8pickcost;
            items[6].woodcost = GameInformation.information.item8woodcost;
            items[6].stonecost = GameInformation.information.item8stonecost;
            items[6].ironcost = GameInformation.information.item8ironcost;
            items[6].goldcost = GameInformation.information.item8goldcost;
            items[6].diamondcost = GameInformation.information.item8diamondcost;
            items[6].count = GameInformation.information.item8count;
            items[6].tickValue = GameInformation.information.item8tickValue;

            // The wood item blocks start at wooditem0 and match the array index directly, unlike
            // items. wooditems[0] receives wooditem0pickcost through wooditem0tickValue, the same
            // eight-field shape as an items element.
            wooditems[0].pickcost = GameInformation.information.wooditem0pickcost;
            wooditems[0].woodcost = GameInformation.information.wooditem0woodcost;
            wooditems[0].stonecost = GameInformation.information.wooditem0stonecost;
            wooditems[0].ironcost = GameInformation.information.wooditem0ironcost;
            wooditems[0].goldcost = GameInformation.information.wooditem0goldcost;
            wooditems[0].diamondcost = GameInformation.information.wooditem0diamondcost;
            wooditems[0].count = GameInformation.information.wooditem0count;
            wooditems[0].tickValue = GameInformation.information.wooditem0tickValue;

            // wooditems[1] is loaded from the wooditem1 fields. Nothing checks that an index
            // matches the digit in the field names. A mismatch would load one item's saved state
            // into another without any error, because the paired fields look the same to the
            // compiler.
            wooditems[1].pickcost = GameInformation.information.wooditem1pickcost;
            wooditems[1].woodcost = GameInformation.information.wooditem1woodcost;
            wooditems[1].stonecost = GameInformation.information.wooditem1stonecost;
            wooditems[1].ironcost = GameInformation.information.wooditem1ironcost;
            wooditems[1].goldcost = GameInformation.information.wooditem1goldcost;
            wooditems[1].diamondcost = GameInformation.information.wooditem1diamondcost;
            wooditems[1].count = GameInformation.information.wooditem1count;
            wooditems[1].tickValue = GameInformation.information.wooditem1tickValue;


            // wooditems[2] is loaded from the wooditem2 fields. As with items, loading overwrites
            // every field in the block, so inspector values on this element are used only when the
            // else branch runs instead.
            wooditems[2].pickcost = GameInformation.information.wooditem2pickcost;
            wooditems[2].woodcost = GameInformation.information.wooditem2woodcost;
            wooditems[2].stonecost = GameInformation.information.wooditem2stonecost;
            wooditems[2].ironcost = GameInformation.information.wooditem2ironcost;
            wooditems[2].goldcost = GameInformation.information.wooditem2goldcost;
            wooditems[2].diamondcost = GameInformation.information.wooditem2diamondcost;
            wooditems[2].count = GameInformation.information.wooditem2count;
            wooditems[2].tickValue = GameInformation.information.wooditem2tickValue;

            // wooditems[3] is loaded from the wooditem3 fields, again eight values including
            // tickValue.
            wooditems[3].pickcost = GameInformation.information.wooditem3pickcost;
            wooditems[3].woodcost = GameInformation.information.wooditem3woodcost;
            wooditems[3].stonecost = GameInformation.information.wooditem3stonecost;
            wooditems[3].ironcost = GameInformation.information.wooditem3ironcost;
            wooditems[3].goldcost = GameInformation.information.wooditem3goldcost;
            wooditems[3].diamondcost = GameInformation.information.wooditem3diamondcost;
            wooditems[3].count = GameInformation.information.wooditem3count;
            wooditems[3].tickValue = GameInformation.information.wooditem3tickValue;

            // wooditems[4] is loaded from the wooditem4 fields. A null element here stops Start
            // before wooditems[5] and every upgrade block are loaded, leaving those components at
            // their inspector values.
            wooditems[4].pickcost = GameInformation.information.wooditem4pickcost;
            wooditems[4].woodcost = GameInformation.information.wooditem4woodcost;
            wooditems[4].stonecost = GameInformation.information.wooditem4stonecost;
            wooditems[4].ironcost = GameInformation.information.wooditem4ironcost;
            wooditems[4].goldcost = GameInformation.information.wooditem4goldcost;
            wooditems[4].diamondcost = GameInformation.information.wooditem4diamondcost;
            wooditems[4].count = GameInformation.information.wooditem4count;
            wooditems[4].tickValue = GameInformation.information.wooditem4tickValue;

            // wooditems[5] is the last wood item loaded, since the blocks stop at index 5. The
            // array therefore needs six elements, and no wooditem6 fields are read anywhere in
            // this class.
            wooditems[5].pickcost = GameInformation.information.wooditem5pickcost;
            wooditems[5].woodcost = GameInformation.information.wooditem5woodcost;
            wooditems[5].stonecost = GameInformation.information.wooditem5stonecost;
            wooditems[5].ironcost = GameInformation.information.wooditem5ironcost;
            wooditems[5].goldcost = GameInformation.information.wooditem5goldcost;
            wooditems[5].diamondcost = GameInformation.information.wooditem5diamondcost;
            wooditems[5].count = GameInformation.information.wooditem5count;
            wooditems[5].tickValue = GameInformation.information.wooditem5tickValue;

            // Upgrade blocks copy seven values each, the six costs and the count; no tickValue is
            // read for upgrades. upgrades[0] takes the upgrade0 fields, with no index offset.
            upgrades[0].pickcost = GameInformation.information.upgrade0pickcost;
            upgrades[0].woodcost = GameInformation.information.upgrade0woodcost;
            upgrades[0].stonecost = GameInformation.information.upgrade0stonecost;
            upgrades[0].ironcost = GameInformation.information.upgrade0ironcost;
            upgrades[0].goldcost = GameInformation.information.upgrade0goldcost;
            upgrades[0].diamondcost = GameInformation.information.upgrade0diamondcost;
            upgrades[0].count = GameInformation.information.upgrade0count;

            // upgrades[1] is loaded from the upgrade1 fields. The count is restored together with
            // the costs, so the component receives both numbers exactly as they were last saved.
            upgrades[1].pickcost = GameInformation.information.upgrade1pickcost;
            upgrades[1].woodcost = GameInformation.information.upgrade1woodcost;
            upgrades[1].stonecost = GameInformation.information.upgrade1stonecost;
            upgrades[1].ironcost = GameInformation.information.upgrade1ironcost;
            upgrades[1].goldcost = GameInformation.information.upgrade1goldcost;
            upgrades[1].diamondcost = GameInformation.information.upgrade1diamondcost;
            upgrades[1].count = GameInformation.information.upgrade1count;

            // upgrades[2] is loaded from the upgrade2 fields.
            upgrades[2].pickcost = GameInformation.information.upgrade2pickcost;
            upgrades[2].woodcost = GameInformation.information.upgrade2woodcost;
            upgrades[2].stonecost = GameInformation.information.upgrade2stonecost;
            upgrades[2].ironcost = GameInformation.information.upgrade2ironcost;
            upgrades[2].goldcost = GameInformation.information.upgrade2goldcost;
            upgrades[2].diamondcost = GameInformation.information.upgrade2diamondcost;
            upgrades[2].count = GameInformation.information.upgrade2count;

            // upgrades[3] is loaded from the upgrade3 fields. Like every block in this branch, it
            // writes into the component and leaves the record unchanged, so the record still holds
            // the same numbers after loading.
            upgrades[3].pickcost = GameInformation.information.upgrade3pickcost;
            upgrades[3].woodcost = GameInformation.information.upgrade3woodcost;
            upgrades[3].stonecost = GameInformation.information.upgrade3stonecost;
            upgrades[3].ironcost = GameInformation.information.upgrade3ironcost;
            upgrades[3].goldcost = GameInformation.information.upgrade3goldcost;
            upgrades[3].diamondcost = GameInformation.information.upgrade3diamondcost;
            upgrades[3].count = GameInformation.information.upgrade3count;

            // upgrades[4] is loaded from the upgrade4 fields.
            upgrades[4].pickcost = GameInformation.information.upgrade4pickcost;
            upgrades[4].woodcost = GameInformation.information.upgrade4woodcost;
            upgrades[4].stonecost = GameInformation.information.upgrade4stonecost;
            upgrades[4].ironcost = GameInformation.information.upgrade4ironcost;
            upgrades[4].goldcost = GameInformation.information.upgrade4goldcost;
            upgrades[4].diamondcost = GameInformation.information.upgrade4diamondcost;
            upgrades[4].count = GameInformation.information.upgrade4count;

            // upgrades[5] is loaded from the upgrade5 fields. A missing or null element at this
            // index stops Start here, so upgrades[6] and all wood upgrades keep their inspector
            // values.
            upgrades[5].pickcost = GameInformation.information.upgrade5pickcost;
            upgrades[5].woodcost = GameInformation.information.upgrade5woodcost;
            upgrades[5].stonecost = GameInformation.information.upgrade5stonecost;
            upgrades[5].ironcost = GameInformation.information.upgrade5ironcost;
            upgrades[5].goldcost = GameInformation.information.upgrade5goldcost;
            upgrades[5].diamondcost = GameInformation.information.upgrade5diamondcost;
            upgrades[5].count = GameInformation.information.upgrade5count;

            // upgrades[6] is the highest upgrade index read, which requires seven elements in
            // upgrades.
            upgrades[6].pickcost = GameInformation.information.upgrade6pickcost;
            upgrades[6].woodcost = GameInformation.information.upgrade6woodcost;
            upgrades[6].stonecost = GameInformation.information.upgrade6stonecost;
            upgrades[6].ironcost = GameInformation.information.upgrade6ironcost;
            upgrades[6].goldcost = GameInformation.information.upgrade6goldcost;
            upgrades[6].diamondcost = GameInformation.information.upgrade6diamondcost;
            upgrades[6].count = GameInformation.information.upgrade6count;

            // Wood upgrade blocks mirror the upgrade ones: indexes 0 through 6 pair with
            // woodupgrade0 through woodupgrade6, seven values each, with no tickValue.
            woodupgrades[0].pickcost = GameInformation.information.woodupgrade0pickcost;
            woodupgrades[0].woodcost = GameInformation.information.woodupgrade0woodcost;
            woodupgrades[0].stonecost = GameInformation.information.woodupgrade0stonecost;
            woodupgrades[0].ironcost = GameInformation.information.woodupgrade0ironcost;
            woodupgrades[0].goldcost = GameInformation.information.woodupgrade0goldcost;
            woodupgrades[0].diamondcost = GameInformation.information.woodupgrade0diamondcost;
            woodupgrades[0].count = GameInformation.information.woodupgrade0count;

            // woodupgrades[1] is loaded from the woodupgrade1 fields.
            woodupgrades[1].pickcost = GameInformation.information.woodupgrade1pickcost;
            woodupgrades[1].woodcost = GameInformation.information.woodupgrade1woodcost;
            woodupgrades[1].stonecost = GameInformation.information.woodupgrade1stonecost;
            woodupgrades[1].ironcost = GameInformation.information.woodupgrade1ironcost;
            woodupgrades[1].goldcost = GameInformation.information.woodupgrade1goldcost;
            woodupgrades[1].diamondcost = GameInformation.information.woodupgrade1diamondcost;
            woodupgrades[1].count = GameInformation.information.woodupgrade1count;

            // woodupgrades[2] is loaded from the woodupgrade2 fields.
            woodupgrades[2].pickcost = GameInformation.information.woodupgrade2pickcost;
            woodupgrades[2].woodcost = GameInformation.information.woodupgrade2woodcost;
            woodupgrades[2].stonecost = GameInformation.information.woodupgrade2stonecost;
            woodupgrades[2].ironcost = GameInformation.information.woodupgrade2ironcost;
            woodupgrades[2].goldcost = GameInformation.information.woodupgrade2goldcost;
            woodupgrades[2].diamondcost = GameInformation.information.woodupgrade2diamondcost;
            woodupgrades[2].count = GameInformation.information.woodupgrade2count;

            // woodupgrades[3] is loaded from the woodupgrade3 fields.
            woodupgrades[3].pickcost = GameInformation.information.woodupgrade3pickcost;
            woodupgrades[3].woodcost = GameInformation.information.woodupgrade3woodcost;
            woodupgrades[3].stonecost = GameInformation.information.woodupgrade3stonecost;
            woodupgrades[3].ironcost = GameInformation.information.woodupgrade3ironcost;
            woodupgrades[3].goldcost = GameInformation.information.woodupgrade3goldcost;
            woodupgrades[3].diamondcost = GameInformation.information.woodupgrade3diamondcost;
            woodupgrades[3].count = GameInformation.information.woodupgrade3count;

            // woodupgrades[4] is loaded from the woodupgrade4 fields.
            woodupgrades[4].pickcost = GameInformation.information.woodupgrade4pickcost;
            woodupgrades[4].woodcost = GameInformation.information.woodupgrade4woodcost;
            woodupgrades[4].stonecost = GameInformation.information.woodupgrade4stonecost;
            woodupgrades[4].ironcost = GameInformation.information.woodupgrade4ironcost;
            woodupgrades[4].goldcost = GameInformation.information.woodupgrade4goldcost;
            woodupgrades[4].diamondcost = GameInformation.information.woodupgrade4diamondcost;
            woodupgrades[4].count = GameInformation.information.woodupgrade4count;

            // woodupgrades[5] is loaded from the woodupgrade5 fields.
            woodupgrades[5].pickcost = GameInformation.information.woodupgrade5pickcost;
            woodupgrades[5].woodcost = GameInformation.information.woodupgrade5woodcost;
            woodupgrades[5].stonecost = GameInformation.information.woodupgrade5stonecost;
            woodupgrades[5].ironcost = GameInformation.information.woodupgrade5ironcost;
            woodupgrades[5].goldcost = GameInformation.information.woodupgrade5goldcost;
            woodupgrades[5].diamondcost = GameInformation.information.woodupgrade5diamondcost;
            woodupgrades[5].count = GameInformation.information.woodupgrade5count;

            // woodupgrades[6] is loaded from the woodupgrade6 fields. This is the last
            // upgrade-style block, so woodupgrades needs seven elements just like upgrades.
            woodupgrades[6].pickcost = GameInformation.information.woodupgrade6pickcost;
            woodupgrades[6].woodcost = GameInformation.information.woodupgrade6woodcost;
            woodupgrades[6].stonecost = GameInformation.information.woodupgrade6stonecost;
            woodupgrades[6].ironcost = GameInformation.information.woodupgrade6ironcost;
            woodupgrades[6].goldcost = GameInformation.information.woodupgrade6goldcost;
            woodupgrades[6].diamondcost = GameInformation.information.woodupgrade6diamondcost;
            woodupgrades[6].count = GameInformation.information.woodupgrade6count;



            // The single water item is loaded last in this branch but first in each later save
            // path. The order has no effect, because the blocks touch separate fields.
            // wateritems[0] receives item1count, item1tickValue and item1cost, a single cost value
            // rather than six per-resource ones. Because it is loaded last, any exception in an
            // earlier block leaves the water item at its inspector values.
            wateritems[0].count = GameInformation.information.item1count;
            wateritems[0].tickValue = GameInformation.information.item1tickValue;
            wateritems[0].cost = GameInformation.information.item1cost;




        }
        else
        {
            // New-game branch: the components still hold their inspector or scene values, and
            // those become the record's starting values. For example, if items[0].woodcost is 10
            // in the scene, item2woodcost becomes 10 here. A later Start with newGame == 0 then
            // pushes that 10 back into items[0]. No Save call follows in Start, so these values
            // reach Save only when one of the save methods below runs.
            GameInformation.information.item2pickcost = items[0].pickcost;
            GameInformation.information.item2woodcost = items[0].woodcost;
            GameInformation.information.item2stonecost = items[0].stonecost;
            GameInformation.information.item2ironcost = items[0].ironcost;
            GameInformation.information.item2goldcost = items[0].goldcost;
            GameInformation.information.item2diamondcost = items[0].diamondcost;
            GameInformation.information.item2count = items[0].count;
            GameInformation.information.item2tickValue = items[0].tickValue;

            // items[1] defaults go into the item3 fields, using the same offset of two as the load
            // branch, so a save followed by a load returns each value to the element it came from.
            GameInformation.information.item3pickcost = items[1].pickcost;
            GameInformation.information.item3woodcost = items[1].woodcost;
            GameInformation.information.item3stonecost = items[1].stonecost;
            GameInformation.information.item3ironcost = items[1].ironcost;
            GameInformation.information.item3goldcost = items[1].goldcost;
            GameInformation.information.item3diamondcost = items[1].diamondcost;
            GameInformation.information.item3count = items[1].count;
            GameInformation.information.item3tickValue = items[1].tickValue;

            // items[2] is written into the item4 fields. Copying does not alter the component:
            // after this block both the component and the record hold the same numbers.
            GameInformation.information.item4pickcost = items[2].pickcost;
            GameInformation.information.item4woodcost = items[2].woodcost;
            GameInformation.information.item4stonecost = items[2].stonecost;
            GameInformation.information.item4ironcost = items[2].ironcost;
            GameInformation.information.item4goldcost = items[2].goldcost;
            GameInformation.information.item4diamondcost = items[2].diamondcost;
            GameInformation.information.item4count = items[2].count;
            GameInformation.information.item4tickValue = items[2].tickValue;

            // items[3] is written into the item5 fields.
            GameInformation.information.item5pickcost = items[3].pickcost;
            GameInformation.information.item5woodcost = items[3].woodcost;
            GameInformation.information.item5stonecost = items[3].stonecost;
            GameInformation.information.item5ironcost = items[3].ironcost;
            GameInformation.information.item5goldcost = items[3].goldcost;
            GameInformation.information.item5diamondcost = items[3].diamondcost;
            GameInformation.information.item5count = items[3].count;
            GameInformation.information.item5tickValue = items[3].tickValue;

            // items[4] is written into the item6 fields. A null element here throws before any of
            // its fields are copied, and the reset of resource totals at the end of the branch is
            // then skipped as well.
            GameInformation.information.item6pickcost = items[4].pickcost;
            GameInformation.information.item6woodcost = items[4].woodcost;
            GameInformation.information.item6stonecost = items[4].stonecost;
            GameInformation.information.item6ironcost = items[4].ironcost;
            GameInformation.information.item6goldcost = items[4].goldcost;
            GameInformation.information.item6diamondcost = items[4].diamondcost;
            GameInformation.information.item6count = items[4].count;
            GameInformation.information.item6tickValue = items[4].tickValue;

            // items[5] is written into the item7 fields.
            GameInformation.information.item7pickcost = items[5].pickcost;
            GameInformation.information.item7woodcost = items[5].woodcost;
            GameInformation.information.item7stonecost = items[5].stonecost;
            GameInformation.information.item7ironcost = items[5].ironcost;
            GameInformation.information.item7goldcost = items[5].goldcost;
            GameInformation.information.item7diamondcost = items[5].diamondcost;
            GameInformation.information.item7count = items[5].count;
            GameInformation.information.item7tickValue = items[5].tickValue;

            // items[6] is written into the item8 fields, completing the 56 item values.
            GameInformation.information.item8pickcost = items[6].pickcost;
            GameInformation.information.item8woodcost = items[6].woodcost;
            GameInformation.information.item8stonecost = items[6].stonecost;
            GameInformation.information.item8ironcost = items[6].ironcost;
            GameInformation.information.item8goldcost = items[6].goldcost;
            GameInformation.information.item8diamondcost = items[6].diamondcost;
            GameInformation.information.item8count = items[6].count;
            GameInformation.information.item8tickValue = items[6].tickValue;

            // Wood item defaults are written back with a matching index; wooditems[0] goes into
            // the wooditem0 fields, eight values including tickValue.
            GameInformation.information.wooditem0pickcost = wooditems[0].pickcost;
            GameInformation.information.wooditem0woodcost = wooditems[0].woodcost;
            GameInformation.information.wooditem0stonecost = wooditems[0].stonecost;
            GameInformation.information.wooditem0ironcost = wooditems[0].ironcost;
            GameInformation.information.wooditem0goldcost = wooditems[0].goldcost;
            GameInformation.information.wooditem0diamondcost = wooditems[0].diamondcost;
            GameInformation.information.wooditem0count = wooditems[0].count;
            GameInformation.information.wooditem0tickValue = wooditems[0].tickValue;

            // wooditems[1] is written into the wooditem1 fields.
            GameInformation.information.wooditem1pickcost = wooditems[1].pickcost;
            GameInformation.information.wooditem1woodcost = wooditems[1].woodcost;
            GameInformation.information.wooditem1stonecost = wooditems[1].stonecost;
            GameInformation.information.wooditem1ironcost = wooditems[1].ironcost;
            GameInformation.information.wooditem1goldcost = wooditems[1].goldcost;
            GameInformation.information.wooditem1diamondcost = wooditems[1].diamondcost;
            GameInformation.information.wooditem1count = wooditems[1].count;
            GameInformation.information.wooditem1tickValue = wooditems[1].tickValue;

            // wooditems[2] is written into the wooditem2 fields.
            GameInformation.information.wooditem2pickcost = wooditems[2].pickcost;
            GameInformation.information.wooditem2woodcost = wooditems[2].woodcost;
            GameInformation.information.wooditem2stonecost = wooditems[2].stonecost;
            GameInformation.information.wooditem2ironcost = wooditems[2].ironcost;
            GameInformation.information.wooditem2goldcost = wooditems[2].goldcost;
            GameInformation.information.wooditem2diamondcost = wooditems[2].diamondcost;
            GameInformation.information.wooditem2count = wooditems[2].count;
            GameInformation.information.wooditem2tickValue = wooditems[2].tickValue;

            // wooditems[3] is written into the wooditem3 fields.
            GameInformation.information.wooditem3pickcost = wooditems[3].pickcost;
            GameInformation.information.wooditem3woodcost = wooditems[3].woodcost;
            GameInformation.information.wooditem3stonecost = wooditems[3].stonecost;
            GameInformation.information.wooditem3ironcost = wooditems[3].ironcost;
            GameInformation.information.wooditem3goldcost = wooditems[3].goldcost;
            GameInformation.information.wooditem3diamondcost = wooditems[3].diamondcost;
            GameInformation.information.wooditem3count = wooditems[3].count;
            GameInformation.information.wooditem3tickValue = wooditems[3].tickValue;

            // wooditems[4] is written into the wooditem4 fields.
            GameInformation.information.wooditem4pickcost = wooditems[4].pickcost;
            GameInformation.information.wooditem4woodcost = wooditems[4].woodcost;
            GameInformation.information.wooditem4stonecost = wooditems[4].stonecost;
            GameInformation.information.wooditem4ironcost = wooditems[4].ironcost;
            GameInformation.information.wooditem4goldcost = wooditems[4].goldcost;
            GameInformation.information.wooditem4diamondcost = wooditems[4].diamondcost;
            GameInformation.information.wooditem4count = wooditems[4].count;
            GameInformation.information.wooditem4tickValue = wooditems[4].tickValue;

            // wooditems[5] is written into the wooditem5 fields; no wooditem6 block exists in this
            // branch either.
            GameInformation.information.wooditem5pickcost = wooditems[5].pickcost;
            GameInformation.information.wooditem5woodcost = wooditems[5].woodcost;
            GameInformation.information.wooditem5stonecost = wooditems[5].stonecost;
            GameInformation.information.wooditem5ironcost = wooditems[5].ironcost;
            GameInformation.information.wooditem5goldcost = wooditems[5].goldcost;
            GameInformation.information.wooditem5diamondcost = wooditems[5].diamondcost;
            GameInformation.information.wooditem5count = wooditems[5].count;
            GameInformation.information.wooditem5tickValue = wooditems[5].tickValue;

            // Upgrade defaults are written into upgrade0 through upgrade6, seven values per
            // element. Any count set on a component in the scene becomes the record's starting
            // count.
            GameInformation.information.upgrade0pickcost = upgrades[0].pickcost;
            GameInformation.information.upgrade0woodcost = upgrades[0].woodcost;
            GameInformation.information.upgrade0stonecost = upgrades[0].stonecost;
            GameInformation.information.upgrade0ironcost = upgrades[0].ironcost;
            GameInformation.information.upgrade0goldcost = upgrades[0].goldcost;
            GameInformation.information.upgrade0diamondcost = upgrades[0].diamondcost;
            GameInformation.information.upgrade0count = upgrades[0].count;

            // upgrades[1] is written into the upgrade1 fields.
            GameInformation.information.upgrade1pickcost = upgrades[1].pickcost;
            GameInformation.information.upgrade1woodcost = upgrades[1].woodcost;
            GameInformation.information.upgrade1stonecost = upgrades[1].stonecost;
            GameInformation.information.upgrade1ironcost = upgrades[1].ironcost;
            GameInformation.information.upgrade1goldcost = upgrades[1].goldcost;
            GameInformation.information.upgrade1diamondcost = upgrades[1].diamondcost;
            GameInformation.information.upgrade1count = upgrades[1].count;

            // upgrades[2] is written into the upgrade2 fields.
            GameInformation.information.upgrade2pickcost = upgrades[2].pickcost;
            GameInformation.information.upgrade2woodcost = upgrades[2].woodcost;
            GameInformation.information.upgrade2stonecost = upgrades[2].stonecost;
            GameInformation.information.upgrade2ironcost = upgrades[2].ironcost;
            GameInformation.information.upgrade2goldcost = upgrades[2].goldcost;
            GameInformation.information.upgrade2diamondcost = upgrades[2].diamondcost;
            GameInformation.information.upgrade2count = upgrades[2].count;

            // upgrades[3] is written into the upgrade3 fields.
            GameInformation.information.upgrade3pickcost = upgrades[3].pickcost;
            GameInformation.information.upgrade3woodcost = upgrades[3].woodcost;
            GameInformation.information.upgrade3stonecost = upgrades[3].stonecost;
            GameInformation.information.upgrade3ironcost = upgrades[3].ironcost;
            GameInformation.information.upgrade3goldcost = upgrades[3].goldcost;
            GameInformation.information.upgrade3diamondcost = upgrades[3].diamondcost;
            GameInformation.information.upgrade3count = upgrades[3].count;

            // upgrades[4] is written into the upgrade4 fields.
            GameInformation.information.upgrade4pickcost = upgrades[4].pickcost;
            GameInformation.information.upgrade4woodcost = upgrades[4].woodcost;
            GameInformation.information.upgrade4stonecost = upgrades[4].stonecost;
            GameInformation.information.upgrade4ironcost = upgrades[4].ironcost;
            GameInformation.information.upgrade4goldcost = upgrades[4].goldcost;
            GameInformation.information.upgrade4diamondcost = upgrades[4].diamondcost;
            GameInformation.information.upgrade4count = upgrades[4].count;

            // upgrades[5] is written into the upgrade5 fields.
            GameInformation.information.upgrade5pickcost = upgrades[5].pickcost;
            GameInformation.information.upgrade5woodcost = upgrades[5].woodcost;
            GameInformation.information.upgrade5stonecost = upgrades[5].stonecost;
            GameInformation.information.upgrade5ironcost = upgrades[5].ironcost;
            GameInformation.information.upgrade5goldcost = upgrades[5].goldcost;
            GameInformation.information.upgrade5diamondcost = upgrades[5].diamondcost;
            GameInformation.information.upgrade5count = upgrades[5].count;

            // upgrades[6] is written into the upgrade6 fields.
            GameInformation.information.upgrade6pickcost = upgrades[6].pickcost;
            GameInformation.information.upgrade6woodcost = upgrades[6].woodcost;
            GameInformation.information.upgrade6stonecost = upgrades[6].stonecost;
            GameInformation.information.upgrade6ironcost = upgrades[6].ironcost;
            GameInformation.information.upgrade6goldcost = upgrades[6].goldcost;
            GameInformation.information.upgrade6diamondcost = upgrades[6].diamondcost;
            GameInformation.information.upgrade6count = upgrades[6].count;

            // Wood upgrade defaults go into woodupgrade0 through woodupgrade6 in the same
            // seven-value shape.
            GameInformation.information.woodupgrade0pickcost = woodupgrades[0].pickcost;
            GameInformation.information.woodupgrade0woodcost = woodupgrades[0].woodcost;
            GameInformation.information.woodupgrade0stonecost = woodupgrades[0].stonecost;
            GameInformation.information.woodupgrade0ironcost = woodupgrades[0].ironcost;
            GameInformation.information.woodupgrade0goldcost = woodupgrades[0].goldcost;
            GameInformation.information.woodupgrade0diamondcost = woodupgrades[0].diamondcost;
            GameInformation.information.woodupgrade0count = woodupgrades[0].count;

            // woodupgrades[1] is written into the woodupgrade1 fields.
            GameInformation.information.woodupgrade1pickcost = woodupgrades[1].pickcost;
            GameInformation.information.woodupgrade1woodcost = woodupgrades[1].woodcost;
            GameInformation.information.woodupgrade1stonecost = woodupgrades[1].stonecost;
            GameInformation.information.woodupgrade1ironcost = woodupgrades[1].ironcost;
            GameInformation.information.woodupgrade1goldcost = woodupgrades[1].goldcost;
            GameInformation.information.woodupgrade1diamondcost = woodupgrades[1].diamondcost;
            GameInformation.information.woodupgrade1count = woodupgrades[1].count;

            // woodupgrades[2] is written into the woodupgrade2 fields.
            GameInformation.information.woodupgrade2pickcost = woodupgrades[2].pickcost;
            GameInformation.information.woodupgrade2woodcost = woodupgrades[2].woodcost;
            GameInformation.information.woodupgrade2stonecost = woodupgrades[2].stonecost;
            GameInformation.information.woodupgrade2ironcost = woodupgrades[2].ironcost;
            GameInformation.information.woodupgrade2goldcost = woodupgrades[2].goldcost;
            GameInformation.information.woodupgrade2diamondcost = woodupgrades[2].diamondcost;
            GameInformation.information.woodupgrade2count = woodupgrades[2].count;

            // woodupgrades[3] is written into the woodupgrade3 fields.
            GameInformation.information.woodupgrade3pickcost = woodupgrades[3].pickcost;
            GameInformation.information.woodupgrade3woodcost = woodupgrades[3].woodcost;
            GameInformation.information.woodupgrade3stonecost = woodupgrades[3].stonecost;
            GameInformation.information.woodupgrade3ironcost = woodupgrades[3].ironcost;
            GameInformation.information.woodupgrade3goldcost = woodupgrades[3].goldcost;
            GameInformation.information.woodupgrade3diamondcost = woodupgrades[3].diamondcost;
            GameInformation.information.woodupgrade3count = woodupgrades[3].count;

            // woodupgrades[4] is written into the woodupgrade4 fields.
            GameInformation.information.woodupgrade4pickcost = woodupgrades[4].pickcost;
            GameInformation.information.woodupgrade4woodcost = woodupgrades[4].woodcost;
            GameInformation.information.woodupgrade4stonecost = woodupgrades[4].stonecost;
            GameInformation.information.woodupgrade4ironcost = woodupgrades[4].ironcost;
            GameInformation.information.woodupgrade4goldcost = woodupgrades[4].goldcost;
            GameInformation.information.woodupgrade4diamondcost = woodupgrades[4].diamondcost;
            GameInformation.information.woodupgrade4count = woodupgrades[4].count;

            // woodupgrades[5] is written into the woodupgrade5 fields.
            GameInformation.information.woodupgrade5pickcost = woodupgrades[5].pickcost;
            GameInformation.information.woodupgrade5woodcost = woodupgrades[5].woodcost;
            GameInformation.information.woodupgrade5stonecost = woodupgrades[5].stonecost;
            GameInformation.information.woodupgrade5ironcost = woodupgrades[5].ironcost;
            GameInformation.information.woodupgrade5goldcost = woodupgrades[5].goldcost;
            GameInformation.information.woodupgrade5diamondcost = woodupgrades[5].diamondcost;
            GameInformation.information.woodupgrade5count = woodupgrades[5].count;

            // woodupgrades[6] is written into the woodupgrade6 fields.
            GameInformation.information.woodupgrade6pickcost = woodupgrades[6].pickcost;
            GameInformation.information.woodupgrade6woodcost = woodupgrades[6].woodcost;
            GameInformation.information.woodupgrade6stonecost = woodupgrades[6].stonecost;
            GameInformation.information.woodupgrade6ironcost = woodupgrades[6].ironcost;
            GameInformation.information.woodupgrade6goldcost = woodupgrades[6].goldcost;
            GameInformation.information.woodupgrade6diamondcost = woodupgrades[6].diamondcost;
            GameInformation.information.woodupgrade6count = woodupgrades[6].count;

            // The water item default is written last in this branch. Here tickValue is copied
            // before count and cost, the reverse of the load order. Each is a separate field, so
            // the order has no effect on the result.
            GameInformation.information.item1tickValue = wateritems[0].tickValue;
            GameInformation.information.item1count = wateritems[0].count;
            GameInformation.information.item1cost = wateritems[0].cost;

            // After the item and upgrade state has been seeded, the running progress is reset. The
            // two current markers and the four pickaxe values go to 0, the resource totals go to
            // 0f, and the three per-click values go to 1. None of these fields appear in the
            // component copies above, so whether they are set before or after those copies makes
            // no difference. They are also never pushed into the components by the load branch.
            GameInformation.information.currentAutominer = 0;
            GameInformation.information.currentHarvester = 0;
            GameInformation.information.woodenpickaxe = 0;
            GameInformation.information.ironpickaxe = 0;
            GameInformation.information.goldenpickaxe = 0;
            GameInformation.information.stonepickaxe = 0;
            // pick is reset to 0f while picksperclick is set to 1, not 0. The later save paths
            // subtract doubleTapPick from picksperclick, and with no bonus recorded that
            // subtraction leaves the 1 in place.
            GameInformation.information.pick = 0f;
            GameInformation.information.picksperclick = 1;
            // gold is reset to 0f here; it is one of six resource totals cleared in this branch,
            // along with pick, wood, water, stone, iron and diamond.
            GameInformation.information.gold = 0f;
            // woodperclick is set to 1, matching picksperclick and waterperclick, the three values
            // the double-tap removal in the other methods adjusts.
            GameInformation.information.woodperclick = 1;
            GameInformation.information.wood = 0f;
            // water is reset to 0f and waterperclick is set to 1. The water item's cost was copied
            // separately above through item1cost.
            GameInformation.information.water = 0f;
            GameInformation.information.waterperclick = 1;
            // stone, iron and diamond are cleared last. Iron and diamond have no per-click value
            // in this class.
            GameInformation.information.stone = 0f;
            GameInformation.information.iron = 0f;
            GameInformation.information.diamond = 0f;
        }
      
    }

    /// <summary>
    /// Public save entry point that copies every component value into the record and then calls
    /// Save. Unlike SaveUpgradesMainMenu, OnDestroy and OnApplicationPause, it does not remove a
    /// running double-tap bonus first, so the per-click values and doubleTap fields are saved as
    /// they stand. It copies the same 205 values as the other save paths and reads nothing back
    /// into the components, so two calls in a row copy identical values.
    /// </summary>
    public void SaveUpgradesNow()
    {
        // The water item is copied first here: cost, then count, then tickValue into the item1
        // fields. As everywhere in this class, wateritems must have an assigned element 0.
        GameInformation.information.item1cost = wateritems[0].cost;
             GameInformation.information.item1count = wateritems[0].count;
             GameInformation.information.item1tickValue = wateritems[0].tickValue;

             // items[0] goes into the item2 fields; for example, a component count of 5 becomes
             // item2count = 5. The record takes whatever the component holds at the moment of the
             // call, so changes made to the component afterwards reach the record only at the next
             // save.
             GameInformation.information.item2pickcost = items[0].pickcost;
             GameInformation.information.item2woodcost = items[0].woodcost;
             GameInformation.information.item2stonecost = items[0].stonecost;
             GameInformation.information.item2ironcost = items[0].ironcost;
             GameInformation.information.item2goldcost = items[0].goldcost;
             GameInformation.information.item2diamondcost = items[0].diamondcost;
             GameInformation.information.item2count = items[0].count;
             GameInformation.information.item2tickValue = items[0].tickValue;

             // items[1] is saved into the item3 fields, keeping the offset of two used in Start.
             GameInformation.information.item3pickcost = items[1].pickcost;
             GameInformation.information.item3woodcost = items[1].woodcost;
             GameInformation.information.item3stonecost = items[1].stonecost;
             GameInformation.information.item3ironcost = items[1].ironcost;
             GameInformation.information.item3goldcost = items[1].goldcost;
             GameInformation.information.item3diamondcost = items[1].diamondcost;
             GameInformation.information.item3count = items[1].count;
             GameInformation.information.item3tickValue = items[1].tickValue;

             // items[2] is saved into the item4 fields. Every record field here is overwritten
             // without comparison, even when the component value is zero or unchanged.
             GameInformation.information.item4pickcost = items[2].pickcost;
             GameInformation.information.item4woodcost = items[2].woodcost;
             GameInformation.information.item4stonecost = items[2].stonecost;
             GameInformation.information.item4ironcost = items[2].ironcost;
             GameInformation.information.item4goldcost = items[2].goldcost;
             GameInformation.information.item4diamondcost = items[2].diamondcost;
             GameInformation.information.item4count = items[2].count;
             GameInformation.information.item4tickValue = items[2].tickValue;

             // items[3] is saved into the item5 fields.
             GameInformation.information.item5pickcost = items[3].pickcost;
             GameInformation.information.item5woodcost = items[3].woodcost;
             GameInformation.information.item5stonecost = items[3].stonecost;
             GameInformation.information.item5ironcost = items[3].ironcost;
             GameInformation.information.item5goldcost = items[3].goldcost;
             GameInformation.information.item5diamondcost = items[3].diamondcost;
             GameInformation.information.item5count = items[3].count;
             GameInformation.information.item5tickValue = items[3].tickValue;

             // items[4] is saved into the item6 fields.
             GameInformation.information.item6pickcost = items[4].pickcost;
             GameInformation.information.item6woodcost = items[4].woodcost;
             GameInformation.information.item6stonecost = items[4].stonecost;
             GameInformation.information.item6ironcost = items[4].ironcost;
             GameInformation.information.item6goldcost = items[4].goldcost;
             GameInformation.information.item6diamondcost = items[4].diamondcost;
             GameInformation.information.item6count = items[4].count;
             GameInformation.information.item6tickValue = items[4].tickValue;

             // items[5] is saved into the item7 fields.
             GameInformation.information.item7pickcost = items[5].pickcost;
             GameInformation.information.item7woodcost = items[5].woodcost;
             GameInformation.information.item7stonecost = items[5].stonecost;
             GameInformation.information.item7ironcost = items[5].ironcost;
             GameInformation.information.item7goldcost = items[5].goldcost;
             GameInformation.information.item7diamondcost = items[5].diamondcost;
             GameInformation.information.item7count = items[5].count;
             GameInformation.information.item7tickValue = items[5].tickValue;

             // items[6] is saved into the item8 fields; if items has only six elements, this block
             // throws IndexOutOfRangeException and Save below is never called.
             GameInformation.information.item8pickcost = items[6].pickcost;
             GameInformation.information.item8woodcost = items[6].woodcost;
             GameInformation.information.item8stonecost = items[6].stonecost;
             GameInformation.information.item8ironcost = items[6].ironcost;
             GameInformation.information.item8goldcost = items[6].goldcost;
             GameInformation.information.item8diamondcost = items[6].diamondcost;
             GameInformation.information.item8count = items[6].count;
             GameInformation.information.item8tickValue = items[6].tickValue;

             // Wood items are saved with a matching index, so wooditems[0] goes into the wooditem0
             // fields, eight values including tickValue.
             GameInformation.information.wooditem0pickcost = wooditems[0].pickcost;
             GameInformation.information.wooditem0woodcost = wooditems[0].woodcost;
             GameInformation.information.wooditem0stonecost = wooditems[0].stonecost;
             GameInformation.information.wooditem0ironcost = wooditems[0].ironcost;
             GameInformation.information.wooditem0goldcost = wooditems[0].goldcost;
             GameInformation.information.wooditem0diamondcost = wooditems[0].diamondcost;
             GameInformation.information.wooditem0count = wooditems[0].count;
             GameInformation.information.wooditem0tickValue = wooditems[0].tickValue;

             // wooditems[1] is saved into the wooditem1 fields.
             GameInformation.information.wooditem1pickcost = wooditems[1].pickcost;
             GameInformation.information.wooditem1woodcost = wooditems[1].woodcost;
             GameInformation.information.wooditem1stonecost = wooditems[1].stonecost;
             GameInformation.information.wooditem1ironcost = wooditems[1].ironcost;
             GameInformation.information.wooditem1goldcost = wooditems[1].goldcost;
             GameInformation.information.wooditem1diamondcost = wooditems[1].diamondcost;
             GameInformation.information.wooditem1count = wooditems[1].count;
             GameInformation.information.wooditem1tickValue = wooditems[1].tickValue;


             // wooditems[2] is saved into the wooditem2 fields.
             GameInformation.information.wooditem2pickcost = wooditems[2].pickcost;
             GameInformation.information.wooditem2woodcost = wooditems[2].woodcost;
             GameInformation.information.wooditem2stonecost = wooditems[2].stonecost;
             GameInformation.information.wooditem2ironcost = wooditems[2].ironcost;
             GameInformation.information.wooditem2goldcost = wooditems[2].goldcost;
             GameInformation.information.wooditem2diamondcost = wooditems[2].diamondcost;
             GameInformation.information.wooditem2count = wooditems[2].count;
             GameInformation.information.wooditem2tickValue = wooditems[2].tickValue;

             // wooditems[3] is saved into the wooditem3 fields.
             GameInformation.information.wooditem3pickcost = wooditems[3].pickcost;
             GameInformation.information.wooditem3woodcost = wooditems[3].woodcost;
             GameInformation.information.wooditem3stonecost = wooditems[3].stonecost;
             GameInformation.information.wooditem3ironcost = wooditems[3].ironcost;
             GameInformation.information.wooditem3goldcost = wooditems[3].goldcost;
             GameInformation.information.wooditem3diamondcost = wooditems[3].diamondcost;
             GameInformation.information.wooditem3count = wooditems[3].count;
             GameInformation.information.wooditem3tickValue = wooditems[3].tickValue;

             // wooditems[4] is saved into the wooditem4 fields.
             GameInformation.information.wooditem4pickcost = wooditems[4].pickcost;
             GameInformation.information.wooditem4woodcost = wooditems[4].woodcost;
             GameInformation.information.wooditem4stonecost = wooditems[4].stonecost;
             GameInformation.information.wooditem4ironcost = wooditems[4].ironcost;
             GameInformation.information.wooditem4goldcost = wooditems[4].goldcost;
             GameInformation.information.wooditem4diamondcost = wooditems[4].diamondcost;
             GameInformation.information.wooditem4count = wooditems[4].count;
             GameInformation.information.wooditem4tickValue = wooditems[4].tickValue;

             // wooditems[5] is the last wood item saved; there is no wooditem6 block.
             GameInformation.information.wooditem5pickcost = wooditems[5].pickcost;
             GameInformation.information.wooditem5woodcost = wooditems[5].woodcost;
             GameInformation.information.wooditem5stonecost = wooditems[5].stonecost;
             GameInformation.information.wooditem5ironcost = wooditems[5].ironcost;
             GameInformation.information.wooditem5goldcost = wooditems[5].goldcost;
             GameInformation.information.wooditem5diamondcost = wooditems[5].diamondcost;
             GameInformation.information.wooditem5count = wooditems[5].count;
             GameInformation.information.wooditem5tickValue = wooditems[5].tickValue;






             // Upgrades are saved into upgrade0 through upgrade6, seven values each with no
             // tickValue, matching the fields Start loads.
             GameInformation.information.upgrade0pickcost = upgrades[0].pickcost;
             GameInformation.information.upgrade0woodcost = upgrades[0].woodcost;
             GameInformation.information.upgrade0stonecost = upgrades[0].stonecost;
             GameInformation.information.upgrade0ironcost = upgrades[0].ironcost;
             GameInformation.information.upgrade0goldcost = upgrades[0].goldcost;
             GameInformation.information.upgrade0diamondcost = upgrades[0].diamondcost;
             GameInformation.information.upgrade0count = upgrades[0].count;

             // upgrades[1] is saved into the upgrade1 fields.
             GameInformation.information.upgrade1pickcost = upgrades[1].pickcost;
             GameInformation.information.upgrade1woodcost = upgrades[1].woodcost;
             GameInformation.information.upgrade1stonecost = upgrades[1].stonecost;
             GameInformation.information.upgrade1ironcost = upgrades[1].ironcost;
             GameInformation.information.upgrade1goldcost = upgrades[1].goldcost;
             GameInformation.information.upgrade1diamondcost = upgrades[1].diamondcost;
             GameInformation.information.upgrade1count = upgrades[1].count;

             // upgrades[2] is saved into the upgrade2 fields.
             GameInformation.information.upgrade2pickcost = upgrades[2].pickcost;
             GameInformation.information.upgrade2woodcost = upgrades[2].woodcost;
             GameInformation.information.upgrade2stonecost = upgrades[2].stonecost;
             GameInformation.information.upgrade2ironcost = upgrades[2].ironcost;
             GameInformation.information.upgrade2goldcost = upgrades[2].goldcost;
             GameInformation.information.upgrade2diamondcost = upgrades[2].diamondcost;
             GameInformation.information.upgrade2count = upgrades[2].count;

             // upgrades[3] is saved into the upgrade3 fields.
             GameInformation.information.upgrade3pickcost = upgrades[3].pickcost;
             GameInformation.information.upgrade3woodcost = upgrades[3].woodcost;
             GameInformation.information.upgrade3stonecost = upgrades[3].stonecost;
             GameInformation.information.upgrade3ironcost = upgrades[3].ironcost;
             GameInformation.information.upgrade3goldcost = upgrades[3].goldcost;
             GameInformation.information.upgrade3diamondcost = upgrades[3].diamondcost;
             GameInformation.information.upgrade3count = upgrades[3].count;

             // upgrades[4] is saved into the upgrade4 fields.
             GameInformation.information.upgrade4pickcost = upgrades[4].pickcost;
             GameInformation.information.upgrade4woodcost = upgrades[4].woodcost;
             GameInformation.information.upgrade4stonecost = upgrades[4].stonecost;
             GameInformation.information.upgrade4ironcost = upgrades[4].ironcost;
             GameInformation.information.upgrade4goldcost = upgrades[4].goldcost;
             GameInformation.information.upgrade4diamondcost = upgrades[4].diamondcost;
             GameInformation.information.upgrade4count = upgrades[4].count;

             // upgrades[5] is saved into the upgrade5 fields.
             GameInformation.information.upgrade5pickcost = upgrades[5].pickcost;
             GameInformation.information.upgrade5woodcost = upgrades[5].woodcost;
             GameInformation.information.upgrade5stonecost = upgrades[5].stonecost;
             GameInformation.information.upgrade5ironcost = upgrades[5].ironcost;
             GameInformation.information.upgrade5goldcost = upgrades[5].goldcost;
             GameInformation.information.upgrade5diamondcost = upgrades[5].diamondcost;
             GameInformation.information.upgrade5count = upgrades[5].count;

             // upgrades[6] is saved into the upgrade6 fields.
             GameInformation.information.upgrade6pickcost = upgrades[6].pickcost;
             GameInformation.information.upgrade6woodcost = upgrades[6].woodcost;
             GameInformation.information.upgrade6stonecost = upgrades[6].stonecost;
             GameInformation.information.upgrade6ironcost = upgrades[6].ironcost;
             GameInformation.information.upgrade6goldcost = upgrades[6].goldcost;
             GameInformation.information.upgrade6diamondcost = upgrades[6].diamondcost;
             GameInformation.information.upgrade6count = upgrades[6].count;

             // Wood upgrades are saved into woodupgrade0 through woodupgrade6 in the same
             // seven-value shape.
             GameInformation.information.woodupgrade0pickcost = woodupgrades[0].pickcost;
             GameInformation.information.woodupgrade0woodcost = woodupgrades[0].woodcost;
             GameInformation.information.woodupgrade0stonecost = woodupgrades[0].stonecost;
             GameInformation.information.woodupgrade0ironcost = woodupgrades[0].ironcost;
             GameInformation.information.woodupgrade0goldcost = woodupgrades[0].goldcost;
             GameInformation.information.woodupgrade0diamondcost = woodupgrades[0].diamondcost;
             GameInformation.information.woodupgrade0count = woodupgrades[0].count;

             // woodupgrades[1] is saved into the woodupgrade1 fields.
             GameInformation.information.woodupgrade1pickcost = woodupgrades[1].pickcost;
             GameInformation.information.woodupgrade1woodcost = woodupgrades[1].woodcost;
             GameInformation.information.woodupgrade1stonecost = woodupgrades[1].stonecost;
             GameInformation.information.woodupgrade1ironcost = woodupgrades[1].ironcost;
             GameInformation.information.woodupgrade1goldcost = woodupgrades[1].goldcost;
             GameInformation.information.woodupgrade1diamondcost = woodupgrades[1].diamondcost;
             GameInformation.information.woodupgrade1count = woodupgrades[1].count;

             // woodupgrades[2] is saved into the woodupgrade2 fields.
             GameInformation.information.woodupgrade2pickcost = woodupgrades[2].pickcost;
             GameInformation.information.woodupgrade2woodcost = woodupgrades[2].woodcost;
             GameInformation.information.woodupgrade2stonecost = woodupgrades[2].stonecost;
             GameInformation.information.woodupgrade2ironcost = woodupgrades[2].ironcost;
             GameInformation.information.woodupgrade2goldcost = woodupgrades[2].goldcost;
             GameInformation.information.woodupgrade2diamondcost = woodupgrades[2].diamondcost;
             GameInformation.information.woodupgrade2count = woodupgrades[2].count;

             // woodupgrades[3] is saved into the woodupgrade3 fields.
             GameInformation.information.woodupgrade3pickcost = woodupgrades[3].pickcost;
             GameInformation.information.woodupgrade3woodcost = woodupgrades[3].woodcost;
             GameInformation.information.woodupgrade3stonecost = woodupgrades[3].stonecost;
             GameInformation.information.woodupgrade3ironcost = woodupgrades[3].ironcost;
             GameInformation.information.woodupgrade3goldcost = woodupgrades[3].goldcost;
             GameInformation.information.woodupgrade3diamondcost = woodupgrades[3].diamondcost;
             GameInformation.information.woodupgrade3count = woodupgrades[3].count;

             // woodupgrades[4] is saved into the woodupgrade4 fields.
             GameInformation.information.woodupgrade4pickcost = woodupgrades[4].pickcost;
             GameInformation.information.woodupgrade4woodcost = woodupgrades[4].woodcost;
             GameInformation.information.woodupgrade4stonecost = woodupgrades[4].stonecost;
             GameInformation.information.woodupgrade4ironcost = woodupgrades[4].ironcost;
             GameInformation.information.woodupgrade4goldcost = woodupgrades[4].goldcost;
             GameInformation.information.woodupgrade4diamondcost = woodupgrades[4].diamondcost;
             GameInformation.information.woodupgrade4count = woodupgrades[4].count;

             // woodupgrades[5] is saved into the woodupgrade5 fields.
             GameInformation.information.woodupgrade5pickcost = woodupgrades[5].pickcost;
             GameInformation.information.woodupgrade5woodcost = woodupgrades[5].woodcost;
             GameInformation.information.woodupgrade5stonecost = woodupgrades[5].stonecost;
             GameInformation.information.woodupgrade5ironcost = woodupgrades[5].ironcost;
             GameInformation.information.woodupgrade5goldcost = woodupgrades[5].goldcost;
             GameInformation.information.woodupgrade5diamondcost = woodupgrades[5].diamondcost;
             GameInformation.information.woodupgrade5count = woodupgrades[5].count;

             // woodupgrades[6] is saved into the woodupgrade6 fields, the final copy before Save.
             GameInformation.information.woodupgrade6pickcost = woodupgrades[6].pickcost;
             GameInformation.information.woodupgrade6woodcost = woodupgrades[6].woodcost;
             GameInformation.information.woodupgrade6stonecost = woodupgrades[6].stonecost;
             GameInformation.information.woodupgrade6ironcost = woodupgrades[6].ironcost;
             GameInformation.information.woodupgrade6goldcost = woodupgrades[6].goldcost;
             GameInformation.information.woodupgrade6diamondcost = woodupgrades[6].diamondcost;
             GameInformation.information.woodupgrade6count = woodupgrades[6].count;

        // Save is reached only after every copy above has completed. If any array is short or
        // holds a null element, the exception leaves the record partly updated in memory and Save
        // is not called.
        GameInformation.information.Save();
    }

    /// <summary>
    /// Public save variant that first undoes any running double-tap bonus, then copies the same 205
    /// component values as SaveUpgradesNow and calls Save. The bonus removal changes the record's
    /// per-click values directly, not any component. Because Save comes last, what it sees is the
    /// per-click values without the bonus.
    /// </summary>
    public void SaveUpgradesMainMenu()
    {
        // The bonus is removed only when doubleTapRunning is exactly 1; any other value leaves the
        // per-click values and the bonus amounts untouched.
        if (GameInformation.information.doubleTapRunning == 1)
        {
            // Each stored bonus amount is subtracted from its matching per-click value. For
            // example, picksperclick 6 with doubleTapPick 3 becomes 3, and a bonus of 0 leaves the
            // value unchanged. Because an exact amount is subtracted, the earlier value comes back
            // only if the bonus was added as that same amount.
            GameInformation.information.picksperclick -= GameInformation.information.doubleTapPick;
            GameInformation.information.woodperclick -= GameInformation.information.doubleTapWood;
            GameInformation.information.waterperclick -= GameInformation.information.doubleTapWater;
            // The bonus amounts are zeroed after use, so a later removal would subtract nothing
            // even if the flag were still 1.
            GameInformation.information.doubleTapPick = 0;
            GameInformation.information.doubleTapWood = 0;
            GameInformation.information.doubleTapWater = 0;
            // Clearing the flag stops the other save paths from repeating the subtraction.
            // OnDestroy and OnApplicationPause run the same check, and with doubleTapRunning at 0
            // they go straight to copying.
            GameInformation.information.doubleTapRunning = 0;
        }
        // The water item is copied first, as in SaveUpgradesNow: cost, count and tickValue into
        // the item1 fields.
        GameInformation.information.item1cost = wateritems[0].cost;
        GameInformation.information.item1count = wateritems[0].count;
        GameInformation.information.item1tickValue = wateritems[0].tickValue;

        // items[0] through items[6] are saved into item2 through item8, eight values per element,
        // the same 56 values as the other save paths.
        GameInformation.information.item2pickcost = items[0].pickcost;
        GameInformation.information.item2woodcost = items[0].woodcost;
        GameInformation.information.item2stonecost = items[0].stonecost;
        GameInformation.information.item2ironcost = items[0].ironcost;
        GameInformation.information.item2goldcost = items[0].goldcost;
        GameInformation.information.item2diamondcost = items[0].diamondcost;
        GameInformation.information.item2count = items[0].count;
        GameInformation.information.item2tickValue = items[0].tickValue;

        // items[1] is saved into the item3 fields.
        GameInformation.information.item3pickcost = items[1].pickcost;
        GameInformation.information.item3woodcost = items[1].woodcost;
        GameInformation.information.item3stonecost = items[1].stonecost;
        GameInformation.information.item3ironcost = items[1].ironcost;
        GameInformation.information.item3goldcost = items[1].goldcost;
        GameInformation.information.item3diamondcost = items[1].diamondcost;
        GameInformation.information.item3count = items[1].count;
        GameInformation.information.item3tickValue = items[1].tickValue;

        // items[2] is saved into the item4 fields.
        GameInformation.information.item4pickcost = items[2].pickcost;
        GameInformation.information.item4woodcost = items[2].woodcost;
        GameInformation.information.item4stonecost = items[2].stonecost;
        GameInformation.information.item4ironcost = items[2].ironcost;
        GameInformation.information.item4goldcost = items[2].goldcost;
        GameInformation.information.item4diamondcost = items[2].diamondcost;
        GameInformation.information.item4count = items[2].count;
        GameInformation.information.item4tickValue = items[2].tickValue;

        // items[3] is saved into the item5 fields.
        GameInformation.information.item5pickcost = items[3].pickcost;
        GameInformation.information.item5woodcost = items[3].woodcost;
        GameInformation.information.item5stonecost = items[3].stonecost;
        GameInformation.information.item5ironcost = items[3].ironcost;
        GameInformation.information.item5goldcost = items[3].goldcost;
        GameInformation.information.item5diamondcost = items[3].diamondcost;
        GameInformation.information.item5count = items[3].count;
        GameInformation.information.item5tickValue = items[3].tickValue;

        // items[4] is saved into the item6 fields.
        GameInformation.information.item6pickcost = items[4].pickcost;
        GameInformation.information.item6woodcost = items[4].woodcost;
        GameInformation.information.item6stonecost = items[4].stonecost;
        GameInformation.information.item6ironcost = items[4].ironcost;
        GameInformation.information.item6goldcost = items[4].goldcost;
        GameInformation.information.item6diamondcost = items[4].diamondcost;
        GameInformation.information.item6count = items[4].count;
        GameInformation.information.item6tickValue = items[4].tickValue;

        // items[5] is saved into the item7 fields.
        GameInformation.information.item7pickcost = items[5].pickcost;
        GameInformation.information.item7woodcost = items[5].woodcost;
        GameInformation.information.item7stonecost = items[5].stonecost;
        GameInformation.information.item7ironcost = items[5].ironcost;
        GameInformation.information.item7goldcost = items[5].goldcost;
        GameInformation.information.item7diamondcost = items[5].diamondcost;
        GameInformation.information.item7count = items[5].count;
        GameInformation.information.item7tickValue = items[5].tickValue;

        // items[6] is saved into the item8 fields.
        GameInformation.information.item8pickcost = items[6].pickcost;
        GameInformation.information.item8woodcost = items[6].woodcost;
        GameInformation.information.item8stonecost = items[6].stonecost;
        GameInformation.information.item8ironcost = items[6].ironcost;
        GameInformation.information.item8goldcost = items[6].goldcost;
        GameInformation.information.item8diamondcost = items[6].diamondcost;
        GameInformation.information.item8count = items[6].count;
        GameInformation.information.item8tickValue = items[6].tickValue;

        // Wood items 0 through 5 are saved into the wooditem fields with matching digits, 48
        // values in all.
        GameInformation.information.wooditem0pickcost = wooditems[0].pickcost;
        GameInformation.information.wooditem0woodcost = wooditems[0].woodcost;
        GameInformation.information.wooditem0stonecost = wooditems[0].stonecost;
        GameInformation.information.wooditem0ironcost = wooditems[0].ironcost;
        GameInformation.information.wooditem0goldcost = wooditems[0].goldcost;
        GameInformation.information.wooditem0diamondcost = wooditems[0].diamondcost;
        GameInformation.information.wooditem0count = wooditems[0].count;
        GameInformation.information.wooditem0tickValue = wooditems[0].tickValue;

        // wooditems[1] is saved into the wooditem1 fields.
        GameInformation.information.wooditem1pickcost = wooditems[1].pickcost;
        GameInformation.information.wooditem1woodcost = wooditems[1].woodcost;
        GameInformation.information.wooditem1stonecost = wooditems[1].stonecost;
        GameInformation.information.wooditem1ironcost = wooditems[1].ironcost;
        GameInformation.information.wooditem1goldcost = wooditems[1].goldcost;
        GameInformation.information.wooditem1diamondcost = wooditems[1].diamondcost;
        GameInformation.information.wooditem1count = wooditems[1].count;
        GameInformation.information.wooditem1tickValue = wooditems[1].tickValue;


        // wooditems[2] is saved into the wooditem2 fields.
        GameInformation.information.wooditem2pickcost = wooditems[2].pickcost;
        GameInformation.information.wooditem2woodcost = wooditems[2].woodcost;
        GameInformation.information.wooditem2stonecost = wooditems[2].stonecost;
        GameInformation.information.wooditem2ironcost = wooditems[2].ironcost;
        GameInformation.information.wooditem2goldcost = wooditems[2].goldcost;
        GameInformation.information.wooditem2diamondcost = wooditems[2].diamondcost;
        GameInformation.information.wooditem2count = wooditems[2].count;
        GameInformation.information.wooditem2tickValue = wooditems[2].tickValue;

        // wooditems[3] is saved into the wooditem3 fields.
        GameInformation.information.wooditem3pickcost = wooditems[3].pickcost;
        GameInformation.information.wooditem3woodcost = wooditems[3].woodcost;
        GameInformation.information.wooditem3stonecost = wooditems[3].stonecost;
        GameInformation.information.wooditem3ironcost = wooditems[3].ironcost;
        GameInformation.information.wooditem3goldcost = wooditems[3].goldcost;
        GameInformation.information.wooditem3diamondcost = wooditems[3].diamondcost;
        GameInformation.information.wooditem3count = wooditems[3].count;
        GameInformation.information.wooditem3tickValue = wooditems[3].tickValue;

        // wooditems[4] is saved into the wooditem4 fields.
        GameInformation.information.wooditem4pickcost = wooditems[4].pickcost;
        GameInformation.information.wooditem4woodcost = wooditems[4].woodcost;
        GameInformation.information.wooditem4stonecost = wooditems[4].stonecost;
        GameInformation.information.wooditem4ironcost = wooditems[4].ironcost;
        GameInformation.information.wooditem4goldcost = wooditems[4].goldcost;
        GameInformation.information.wooditem4diamondcost = wooditems[4].diamondcost;
        GameInformation.information.wooditem4count = wooditems[4].count;
        GameInformation.information.wooditem4tickValue = wooditems[4].tickValue;

        // wooditems[5] is saved into the wooditem5 fields.
        GameInformation.information.wooditem5pickcost = wooditems[5].pickcost;
        GameInformation.information.wooditem5woodcost = wooditems[5].woodcost;
        GameInformation.information.wooditem5stonecost = wooditems[5].stonecost;
        GameInformation.information.wooditem5ironcost = wooditems[5].ironcost;
        GameInformation.information.wooditem5goldcost = wooditems[5].goldcost;
        GameInformation.information.wooditem5diamondcost = wooditems[5].diamondcost;
        GameInformation.information.wooditem5count = wooditems[5].count;
        GameInformation.information.wooditem5tickValue = wooditems[5].tickValue;






        // Upgrades 0 through 6 are saved into the upgrade fields with matching digits, costs and
        // count only.
        GameInformation.information.upgrade0pickcost = upgrades[0].pickcost;
        GameInformation.information.upgrade0woodcost = upgrades[0].woodcost;
        GameInformation.information.upgrade0stonecost = upgrades[0].stonecost;
        GameInformation.information.upgrade0ironcost = upgrades[0].ironcost;
        GameInformation.information.upgrade0goldcost = upgrades[0].goldcost;
        GameInformation.information.upgrade0diamondcost = upgrades[0].diamondcost;
        GameInformation.information.upgrade0count = upgrades[0].count;

        // upgrades[1] is saved into the upgrade1 fields.
        GameInformation.information.upgrade1pickcost = upgrades[1].pickcost;
        GameInformation.information.upgrade1woodcost = upgrades[1].woodcost;
        GameInformation.information.upgrade1stonecost = upgrades[1].stonecost;
        GameInformation.information.upgrade1ironcost = upgrades[1].ironcost;
        GameInformation.information.upgrade1goldcost = upgrades[1].goldcost;
        GameInformation.information.upgrade1diamondcost = upgrades[1].diamondcost;
        GameInformation.information.upgrade1count = upgrades[1].count;

        // upgrades[2] is saved into the upgrade2 fields.
        GameInformation.information.upgrade2pickcost = upgrades[2].pickcost;
        GameInformation.information.upgrade2woodcost = upgrades[2].woodcost;
        GameInformation.information.upgrade2stonecost = upgrades[2].stonecost;
        GameInformation.information.upgrade2ironcost = upgrades[2].ironcost;
        GameInformation.information.upgrade2goldcost = upgrades[2].goldcost;
        GameInformation.information.upgrade2diamondcost = upgrades[2].diamondcost;
        GameInformation.information.upgrade2count = upgrades[2].count;

        // upgrades[3] is saved into the upgrade3 fields.
        GameInformation.information.upgrade3pickcost = upgrades[3].pickcost;
        GameInformation.information.upgrade3woodcost = upgrades[3].woodcost;
        GameInformation.information.upgrade3stonecost = upgrades[3].stonecost;
        GameInformation.information.upgrade3ironcost = upgrades[3].ironcost;
        GameInformation.information.upgrade3goldcost = upgrades[3].goldcost;
        GameInformation.information.upgrade3diamondcost = upgrades[3].diamondcost;
        GameInformation.information.upgrade3count = upgrades[3].count;

        // upgrades[4] is saved into the upgrade4 fields.
        GameInformation.information.upgrade4pickcost = upgrades[4].pickcost;
        GameInformation.information.upgrade4woodcost = upgrades[4].woodcost;
        GameInformation.information.upgrade4stonecost = upgrades[4].stonecost;
        GameInformation.information.upgrade4ironcost = upgrades[4].ironcost;
        GameInformation.information.upgrade4goldcost = upgrades[4].goldcost;
        GameInformation.information.upgrade4diamondcost = upgrades[4].diamondcost;
        GameInformation.information.upgrade4count = upgrades[4].count;

        // upgrades[5] is saved into the upgrade5 fields.
        GameInformation.information.upgrade5pickcost = upgrades[5].pickcost;
        GameInformation.information.upgrade5woodcost = upgrades[5].woodcost;
        GameInformation.information.upgrade5stonecost = upgrades[5].stonecost;
        GameInformation.information.upgrade5ironcost = upgrades[5].ironcost;
        GameInformation.information.upgrade5goldcost = upgrades[5].goldcost;
        GameInformation.information.upgrade5diamondcost = upgrades[5].diamondcost;
        GameInformation.information.upgrade5count = upgrades[5].count;

        // upgrades[6] is saved into the upgrade6 fields.
        GameInformation.information.upgrade6pickcost = upgrades[6].pickcost;
        GameInformation.information.upgrade6woodcost = upgrades[6].woodcost;
        GameInformation.information.upgrade6stonecost = upgrades[6].stonecost;
        GameInformation.information.upgrade6ironcost = upgrades[6].ironcost;
        GameInformation.information.upgrade6goldcost = upgrades[6].goldcost;
        GameInformation.information.upgrade6diamondcost = upgrades[6].diamondcost;
        GameInformation.information.upgrade6count = upgrades[6].count;

        // Wood upgrades 0 through 6 are saved into the woodupgrade fields with matching digits,
        // costs and count only.
        GameInformation.information.woodupgrade0pickcost = woodupgrades[0].pickcost;
        GameInformation.information.woodupgrade0woodcost = woodupgrades[0].woodcost;
        GameInformation.information.woodupgrade0stonecost = woodupgrades[0].stonecost;
        GameInformation.information.woodupgrade0ironcost = woodupgrades[0].ironcost;
        GameInformation.information.woodupgrade0goldcost = woodupgrades[0].goldcost;
        GameInformation.information.woodupgrade0diamondcost = woodupgrades[0].diamondcost;
        GameInformation.information.woodupgrade0count = woodupgrades[0].count;

        // woodupgrades[1] is saved into the woodupgrade1 fields.
        GameInformation.information.woodupgrade1pickcost = woodupgrades[1].pickcost;
        GameInformation.information.woodupgrade1woodcost = woodupgrades[1].woodcost;
        GameInformation.information.woodupgrade1stonecost = woodupgrades[1].stonecost;
        GameInformation.information.woodupgrade1ironcost = woodupgrades[1].ironcost;
        GameInformation.information.woodupgrade1goldcost = woodupgrades[1].goldcost;
        GameInformation.information.woodupgrade1diamondcost = woodupgrades[1].diamondcost;
        GameInformation.information.woodupgrade1count = woodupgrades[1].count;

        // woodupgrades[2] is saved into the woodupgrade2 fields.
        GameInformation.information.woodupgrade2pickcost = woodupgrades[2].pickcost;
        GameInformation.information.woodupgrade2woodcost = woodupgrades[2].woodcost;
        GameInformation.information.woodupgrade2stonecost = woodupgrades[2].stonecost;
        GameInformation.information.woodupgrade2ironcost = woodupgrades[2].ironcost;
        GameInformation.information.woodupgrade2goldcost = woodupgrades[2].goldcost;
        GameInformation.information.woodupgrade2diamondcost = woodupgrades[2].diamondcost;
        GameInformation.information.woodupgrade2count = woodupgrades[2].count;

        // woodupgrades[3] is saved into the woodupgrade3 fields.
        GameInformation.information.woodupgrade3pickcost = woodupgrades[3].pickcost;
        GameInformation.information.woodupgrade3woodcost = woodupgrades[3].woodcost;
        GameInformation.information.woodupgrade3stonecost = woodupgrades[3].stonecost;
        GameInformation.information.woodupgrade3ironcost = woodupgrades[3].ironcost;
        GameInformation.information.woodupgrade3goldcost = woodupgrades[3].goldcost;
        GameInformation.information.woodupgrade3diamondcost = woodupgrades[3].diamondcost;
        GameInformation.information.woodupgrade3count = woodupgrades[3].count;

        // woodupgrades[4] is saved into the woodupgrade4 fields.
        GameInformation.information.woodupgrade4pickcost = woodupgrades[4].pickcost;
        GameInformation.information.woodupgrade4woodcost = woodupgrades[4].woodcost;
        GameInformation.information.woodupgrade4stonecost = woodupgrades[4].stonecost;
        GameInformation.information.woodupgrade4ironcost = woodupgrades[4].ironcost;
        GameInformation.information.woodupgrade4goldcost = woodupgrades[4].goldcost;
        GameInformation.information.woodupgrade4diamondcost = woodupgrades[4].diamondcost;
        GameInformation.information.woodupgrade4count = woodupgrades[4].count;

        // woodupgrades[5] is saved into the woodupgrade5 fields.
        GameInformation.information.woodupgrade5pickcost = woodupgrades[5].pickcost;
        GameInformation.information.woodupgrade5woodcost = woodupgrades[5].woodcost;
        GameInformation.information.woodupgrade5stonecost = woodupgrades[5].stonecost;
        GameInformation.information.woodupgrade5ironcost = woodupgrades[5].ironcost;
        GameInformation.information.woodupgrade5goldcost = woodupgrades[5].goldcost;
        GameInformation.information.woodupgrade5diamondcost = woodupgrades[5].diamondcost;
        GameInformation.information.woodupgrade5count = woodupgrades[5].count;

        // woodupgrades[6] is saved into the woodupgrade6 fields.
        GameInformation.information.woodupgrade6pickcost = woodupgrades[6].pickcost;
        GameInformation.information.woodupgrade6woodcost = woodupgrades[6].woodcost;
        GameInformation.information.woodupgrade6stonecost = woodupgrades[6].stonecost;
        GameInformation.information.woodupgrade6ironcost = woodupgrades[6].ironcost;
        GameInformation.information.woodupgrade6goldcost = woodupgrades[6].goldcost;
        GameInformation.information.woodupgrade6diamondcost = woodupgrades[6].diamondcost;
        GameInformation.information.woodupgrade6count = woodupgrades[6].count;


        // Save runs after both the bonus removal and the full copy. An exception in any copy block
        // above skips it, even though the bonus has already been removed from the in-memory
        // record.
        GameInformation.information.Save();
    }

    /// <summary>
    /// Unity calls OnDestroy when this component or its GameObject is destroyed, which includes
    /// unloading the scene that holds it. It repeats the bonus removal and full copy of
    /// SaveUpgradesMainMenu, then calls Save. If SaveUpgradesMainMenu already ran, the removal is
    /// skipped because that method cleared doubleTapRunning, and the copy writes the same values
    /// again.
    /// </summary>
    void OnDestroy()
    {
        // The same exact check on doubleTapRunning == 1 as in SaveUpgradesMainMenu; a bonus that
        // was already removed is not subtracted a second time.
        if (GameInformation.information.doubleTapRunning == 1)
        {
            // The stored bonus amounts are subtracted from picksperclick, woodperclick and
            // waterperclick. For example, woodperclick 4 with doubleTapWood 2 becomes 2.
            GameInformation.information.picksperclick -= GameInformation.information.doubleTapPick;
            GameInformation.information.woodperclick -= GameInformation.information.doubleTapWood;
            GameInformation.information.waterperclick -= GameInformation.information.doubleTapWater;
            // The bonus amounts and the flag are cleared together, leaving the record with no
            // running bonus for whichever code reads it after this object is gone.
            GameInformation.information.doubleTapPick = 0;
            GameInformation.information.doubleTapWood = 0;
            GameInformation.information.doubleTapWater = 0;
            GameInformation.information.doubleTapRunning = 0;
        }
        // The water item block comes first again: cost, count and tickValue into the item1 fields.
        GameInformation.information.item1cost = wateritems[0].cost;
        GameInformation.information.item1count = wateritems[0].count;
        GameInformation.information.item1tickValue = wateritems[0].tickValue;

        // items[0] is saved into the item2 fields; the seven item blocks that follow keep the
        // offset of two.
        GameInformation.information.item2pickcost = items[0].pickcost;
        GameInformation.information.item2woodcost = items[0].woodcost;
        GameInformation.information.item2stonecost = items[0].stonecost;
        GameInformation.information.item2ironcost = items[0].ironcost;
        GameInformation.information.item2goldcost = items[0].goldcost;
        GameInformation.information.item2diamondcost = items[0].diamondcost;
        GameInformation.information.item2count = items[0].count;
        GameInformation.information.item2tickValue = items[0].tickValue;

        // items[1] is saved into the item3 fields.
        GameInformation.information.item3pickcost = items[1].pickcost;
        GameInformation.information.item3woodcost = items[1].woodcost;
        GameInformation.information.item3stonecost = items[1].stonecost;
        GameInformation.information.item3ironcost = items[1].ironcost;
        GameInformation.information.item3goldcost = items[1].goldcost;
        GameInformation.information.item3diamondcost = items[1].diamondcost;
        GameInformation.information.item3count = items[1].count;
        GameInformation.information.item3tickValue = items[1].tickValue;

        // items[2] is saved into the item4 fields.
        GameInformation.information.item4pickcost = items[2].pickcost;
        GameInformation.information.item4woodcost = items[2].woodcost;
        GameInformation.information.item4stonecost = items[2].stonecost;
        GameInformation.information.item4ironcost = items[2].ironcost;
        GameInformation.information.item4goldcost = items[2].goldcost;
        GameInformation.information.item4diamondcost = items[2].diamondcost;
        GameInformation.information.item4count = items[2].count;
        GameInformation.information.item4tickValue = items[2].tickValue;

        // items[3] is saved into the item5 fields.
        GameInformation.information.item5pickcost = items[3].pickcost;
        GameInformation.information.item5woodcost = items[3].woodcost;
        GameInformation.information.item5stonecost = items[3].stonecost;
        GameInformation.information.item5ironcost = items[3].ironcost;
        GameInformation.information.item5goldcost = items[3].goldcost;
        GameInformation.information.item5diamondcost = items[3].diamondcost;
        GameInformation.information.item5count = items[3].count;
        GameInformation.information.item5tickValue = items[3].tickValue;

        // items[4] is saved into the item6 fields.
        GameInformation.information.item6pickcost = items[4].pickcost;
        GameInformation.information.item6woodcost = items[4].woodcost;
        GameInformation.information.item6stonecost = items[4].stonecost;
        GameInformation.information.item6ironcost = items[4].ironcost;
        GameInformation.information.item6goldcost = items[4].goldcost;
        GameInformation.information.item6diamondcost = items[4].diamondcost;
        GameInformation.information.item6count = items[4].count;
        GameInformation.information.item6tickValue = items[4].tickValue;

        // items[5] is saved into the item7 fields.
        GameInformation.information.item7pickcost = items[5].pickcost;
        GameInformation.information.item7woodcost = items[5].woodcost;
        GameInformation.information.item7stonecost = items[5].stonecost;
        GameInformation.information.item7ironcost = items[5].ironcost;
        GameInformation.information.item7goldcost = items[5].goldcost;
        GameInformation.information.item7diamondcost = items[5].diamondcost;
        GameInformation.information.item7count = items[5].count;
        GameInformation.information.item7tickValue = items[5].tickValue;

        // items[6] is saved into the item8 fields.
        GameInformation.information.item8pickcost = items[6].pickcost;
        GameInformation.information.item8woodcost = items[6].woodcost;
        GameInformation.information.item8stonecost = items[6].stonecost;
        GameInformation.information.item8ironcost = items[6].ironcost;
        GameInformation.information.item8goldcost = items[6].goldcost;
        GameInformation.information.item8diamondcost = items[6].diamondcost;
        GameInformation.information.item8count = items[6].count;
        GameInformation.information.item8tickValue = items[6].tickValue;

        // Wood items are saved with matching digits; wooditems[0] goes into the wooditem0 fields.
        GameInformation.information.wooditem0pickcost = wooditems[0].pickcost;
        GameInformation.information.wooditem0woodcost = wooditems[0].woodcost;
        GameInformation.information.wooditem0stonecost = wooditems[0].stonecost;
        GameInformation.information.wooditem0ironcost = wooditems[0].ironcost;
        GameInformation.information.wooditem0goldcost = wooditems[0].goldcost;
        GameInformation.information.wooditem0diamondcost = wooditems[0].diamondcost;
        GameInformation.information.wooditem0count = wooditems[0].count;
        GameInformation.information.wooditem0tickValue = wooditems[0].tickValue;

        // wooditems[1] is saved into the wooditem1 fields.
        GameInformation.information.wooditem1pickcost = wooditems[1].pickcost;
        GameInformation.information.wooditem1woodcost = wooditems[1].woodcost;
        GameInformation.information.wooditem1stonecost = wooditems[1].stonecost;
        GameInformation.information.wooditem1ironcost = wooditems[1].ironcost;
        GameInformation.information.wooditem1goldcost = wooditems[1].goldcost;
        GameInformation.information.wooditem1diamondcost = wooditems[1].diamondcost;
        GameInformation.information.wooditem1count = wooditems[1].count;
        GameInformation.information.wooditem1tickValue = wooditems[1].tickValue;


        // wooditems[2] is saved into the wooditem2 fields.
        GameInformation.information.wooditem2pickcost = wooditems[2].pickcost;
        GameInformation.information.wooditem2woodcost = wooditems[2].woodcost;
        GameInformation.information.wooditem2stonecost = wooditems[2].stonecost;
        GameInformation.information.wooditem2ironcost = wooditems[2].ironcost;
        GameInformation.information.wooditem2goldcost = wooditems[2].goldcost;
        GameInformation.information.wooditem2diamondcost = wooditems[2].diamondcost;
        GameInformation.information.wooditem2count = wooditems[2].count;
        GameInformation.information.wooditem2tickValue = wooditems[2].tickValue;

        // wooditems[3] is saved into the wooditem3 fields.
        GameInformation.information.wooditem3pickcost = wooditems[3].pickcost;
        GameInformation.information.wooditem3woodcost = wooditems[3].woodcost;
        GameInformation.information.wooditem3stonecost = wooditems[3].stonecost;
        GameInformation.information.wooditem3ironcost = wooditems[3].ironcost;
        GameInformation.information.wooditem3goldcost = wooditems[3].goldcost;
        GameInformation.information.wooditem3diamondcost = wooditems[3].diamondcost;
        GameInformation.information.wooditem3count = wooditems[3].count;
        GameInformation.information.wooditem3tickValue = wooditems[3].tickValue;

        // wooditems[4] is saved into the wooditem4 fields.
        GameInformation.information.wooditem4pickcost = wooditems[4].pickcost;
        GameInformation.information.wooditem4woodcost = wooditems[4].woodcost;
        GameInformation.information.wooditem4stonecost = wooditems[4].stonecost;
        GameInformation.information.wooditem4ironcost = wooditems[4].ironcost;
        GameInformation.information.wooditem4goldcost = wooditems[4].goldcost;
        GameInformation.information.wooditem4diamondcost = wooditems[4].diamondcost;
        GameInformation.information.wooditem4count = wooditems[4].count;
        GameInformation.information.wooditem4tickValue = wooditems[4].tickValue;

        // wooditems[5] is saved into the wooditem5 fields.
        GameInformation.information.wooditem5pickcost = wooditems[5].pickcost;
        GameInformation.information.wooditem5woodcost = wooditems[5].woodcost;
        GameInformation.information.wooditem5stonecost = wooditems[5].stonecost;
        GameInformation.information.wooditem5ironcost = wooditems[5].ironcost;
        GameInformation.information.wooditem5goldcost = wooditems[5].goldcost;
        GameInformation.information.wooditem5diamondcost = wooditems[5].diamondcost;
        GameInformation.information.wooditem5count = wooditems[5].count;
        GameInformation.information.wooditem5tickValue = wooditems[5].tickValue;






        // Upgrades are saved into upgrade0 through upgrade6, seven values each.
        GameInformation.information.upgrade0pickcost = upgrades[0].pickcost;
        GameInformation.information.upgrade0woodcost = upgrades[0].woodcost;
        GameInformation.information.upgrade0stonecost = upgrades[0].stonecost;
        GameInformation.information.upgrade0ironcost = upgrades[0].ironcost;
        GameInformation.information.upgrade0goldcost = upgrades[0].goldcost;
        GameInformation.information.upgrade0diamondcost = upgrades[0].diamondcost;
        GameInformation.information.upgrade0count = upgrades[0].count;

        // upgrades[1] is saved into the upgrade1 fields.
        GameInformation.information.upgrade1pickcost = upgrades[1].pickcost;
        GameInformation.information.upgrade1woodcost = upgrades[1].woodcost;
        GameInformation.information.upgrade1stonecost = upgrades[1].stonecost;
        GameInformation.information.upgrade1ironcost = upgrades[1].ironcost;
        GameInformation.information.upgrade1goldcost = upgrades[1].goldcost;
        GameInformation.information.upgrade1diamondcost = upgrades[1].diamondcost;
        GameInformation.information.upgrade1count = upgrades[1].count;

        // upgrades[2] is saved into the upgrade2 fields.
        GameInformation.information.upgrade2pickcost = upgrades[2].pickcost;
        GameInformation.information.upgrade2woodcost = upgrades[2].woodcost;
        GameInformation.information.upgrade2stonecost = upgrades[2].stonecost;
        GameInformation.information.upgrade2ironcost = upgrades[2].ironcost;
        GameInformation.information.upgrade2goldcost = upgrades[2].goldcost;
        GameInformation.information.upgrade2diamondcost = upgrades[2].diamondcost;
        GameInformation.information.upgrade2count = upgrades[2].count;

        // upgrades[3] is saved into the upgrade3 fields.
        GameInformation.information.upgrade3pickcost = upgrades[3].pickcost;
        GameInformation.information.upgrade3woodcost = upgrades[3].woodcost;
        GameInformation.information.upgrade3stonecost = upgrades[3].stonecost;
        GameInformation.information.upgrade3ironcost = upgrades[3].ironcost;
        GameInformation.information.upgrade3goldcost = upgrades[3].goldcost;
        GameInformation.information.upgrade3diamondcost = upgrades[3].diamondcost;
        GameInformation.information.upgrade3count = upgrades[3].count;

        // upgrades[4] is saved into the upgrade4 fields.
        GameInformation.information.upgrade4pickcost = upgrades[4].pickcost;
        GameInformation.information.upgrade4woodcost = upgrades[4].woodcost;
        GameInformation.information.upgrade4stonecost = upgrades[4].stonecost;
        GameInformation.information.upgrade4ironcost = upgrades[4].ironcost;
        GameInformation.information.upgrade4goldcost = upgrades[4].goldcost;
        GameInformation.information.upgrade4diamondcost = upgrades[4].diamondcost;
        GameInformation.information.upgrade4count = upgrades[4].count;

        // upgrades[5] is saved into the upgrade5 fields.
        GameInformation.information.upgrade5pickcost = upgrades[5].pickcost;
        GameInformation.information.upgrade5woodcost = upgrades[5].woodcost;
        GameInformation.information.upgrade5stonecost = upgrades[5].stonecost;
        GameInformation.information.upgrade5ironcost = upgrades[5].ironcost;
        GameInformation.information.upgrade5goldcost = upgrades[5].goldcost;
        GameInformation.information.upgrade5diamondcost = upgrades[5].diamondcost;
        GameInformation.information.upgrade5count = upgrades[5].count;

        // upgrades[6] is saved into the upgrade6 fields.
        GameInformation.information.upgrade6pickcost = upgrades[6].pickcost;
        GameInformation.information.upgrade6woodcost = upgrades[6].woodcost;
        GameInformation.information.upgrade6stonecost = upgrades[6].stonecost;
        GameInformation.information.upgrade6ironcost = upgrades[6].ironcost;
        GameInformation.information.upgrade6goldcost = upgrades[6].goldcost;
        GameInformation.information.upgrade6diamondcost = upgrades[6].diamondcost;
        GameInformation.information.upgrade6count = upgrades[6].count;

        // Wood upgrades are saved into woodupgrade0 through woodupgrade6, seven values each.
        GameInformation.information.woodupgrade0pickcost = woodupgrades[0].pickcost;
        GameInformation.information.woodupgrade0woodcost = woodupgrades[0].woodcost;
        GameInformation.information.woodupgrade0stonecost = woodupgrades[0].stonecost;
        GameInformation.information.woodupgrade0ironcost = woodupgrades[0].ironcost;
        GameInformation.information.woodupgrade0goldcost = woodupgrades[0].goldcost;
        GameInformation.information.woodupgrade0diamondcost = woodupgrades[0].diamondcost;
        GameInformation.information.woodupgrade0count = woodupgrades[0].count;

        // woodupgrades[1] is saved into the woodupgrade1 fields.
        GameInformation.information.woodupgrade1pickcost = woodupgrades[1].pickcost;
        GameInformation.information.woodupgrade1woodcost = woodupgrades[1].woodcost;
        GameInformation.information.woodupgrade1stonecost = woodupgrades[1].stonecost;
        GameInformation.information.woodupgrade1ironcost = woodupgrades[1].ironcost;
        GameInformation.information.woodupgrade1goldcost = woodupgrades[1].goldcost;
        GameInformation.information.woodupgrade1diamondcost = woodupgrades[1].diamondcost;
        GameInformation.information.woodupgrade1count = woodupgrades[1].count;

        // woodupgrades[2] is saved into the woodupgrade2 fields.
        GameInformation.information.woodupgrade2pickcost = woodupgrades[2].pickcost;
        GameInformation.information.woodupgrade2woodcost = woodupgrades[2].woodcost;
        GameInformation.information.woodupgrade2stonecost = woodupgrades[2].stonecost;
        GameInformation.information.woodupgrade2ironcost = woodupgrades[2].ironcost;
        GameInformation.information.woodupgrade2goldcost = woodupgrades[2].goldcost;
        GameInformation.information.woodupgrade2diamondcost = woodupgrades[2].diamondcost;
        GameInformation.information.woodupgrade2count = woodupgrades[2].count;

        // woodupgrades[3] is saved into the woodupgrade3 fields.
        GameInformation.information.woodupgrade3pickcost = woodupgrades[3].pickcost;
        GameInformation.information.woodupgrade3woodcost = woodupgrades[3].woodcost;
        GameInformation.information.woodupgrade3stonecost = woodupgrades[3].stonecost;
        GameInformation.information.woodupgrade3ironcost = woodupgrades[3].ironcost;
        GameInformation.information.woodupgrade3goldcost = woodupgrades[3].goldcost;
        GameInformation.information.woodupgrade3diamondcost = woodupgrades[3].diamondcost;
        GameInformation.information.woodupgrade3count = woodupgrades[3].count;

        // woodupgrades[4] is saved into the woodupgrade4 fields.
        GameInformation.information.woodupgrade4pickcost = woodupgrades[4].pickcost;
        GameInformation.information.woodupgrade4woodcost = woodupgrades[4].woodcost;
        GameInformation.information.woodupgrade4stonecost = woodupgrades[4].stonecost;
        GameInformation.information.woodupgrade4ironcost = woodupgrades[4].ironcost;
        GameInformation.information.woodupgrade4goldcost = woodupgrades[4].goldcost;
        GameInformation.information.woodupgrade4diamondcost = woodupgrades[4].diamondcost;
        GameInformation.information.woodupgrade4count = woodupgrades[4].count;

        // woodupgrades[5] is saved into the woodupgrade5 fields.
        GameInformation.information.woodupgrade5pickcost = woodupgrades[5].pickcost;
        GameInformation.information.woodupgrade5woodcost = woodupgrades[5].woodcost;
        GameInformation.information.woodupgrade5stonecost = woodupgrades[5].stonecost;
        GameInformation.information.woodupgrade5ironcost = woodupgrades[5].ironcost;
        GameInformation.information.woodupgrade5goldcost = woodupgrades[5].goldcost;
        GameInformation.information.woodupgrade5diamondcost = woodupgrades[5].diamondcost;
        GameInformation.information.woodupgrade5count = woodupgrades[5].count;

        // woodupgrades[6] is saved into the woodupgrade6 fields.
        GameInformation.information.woodupgrade6pickcost = woodupgrades[6].pickcost;
        GameInformation.information.woodupgrade6woodcost = woodupgrades[6].woodcost;
        GameInformation.information.woodupgrade6stonecost = woodupgrades[6].stonecost;
        GameInformation.information.woodupgrade6ironcost = woodupgrades[6].ironcost;
        GameInformation.information.woodupgrade6goldcost = woodupgrades[6].goldcost;
        GameInformation.information.woodupgrade6diamondcost = woodupgrades[6].diamondcost;
        GameInformation.information.woodupgrade6count = woodupgrades[6].count;


        // Save is the last step of destruction; as in the other save paths, a failed copy above
        // skips it.
        GameInformation.information.Save();
    }

    /// <summary>
    /// Unity message hook for application pause. It runs the same bonus removal, full copy and Save
    /// as OnDestroy. Once a bonus has been removed here, nothing in this class adds it back, so the
    /// per-click values stay without it unless other code raises them again.
    /// </summary>
    void OnApplicationPause()
    {
        // The same exact check on doubleTapRunning == 1; a bonus already removed by an earlier
        // pause or by SaveUpgradesMainMenu is not subtracted again.
        if (GameInformation.information.doubleTapRunning == 1)
        {
            // Subtracts the stored bonuses from the three per-click values. For example,
            // waterperclick 3 with doubleTapWater 2 becomes 1.
            GameInformation.information.picksperclick -= GameInformation.information.doubleTapPick;
            GameInformation.information.woodperclick -= GameInformation.information.doubleTapWood;
            GameInformation.information.waterperclick -= GameInformation.information.doubleTapWater;
            // The bonus amounts and the flag are cleared so that a following OnDestroy, or another
            // pause, skips the subtraction.
            GameInformation.information.doubleTapPick = 0;
            GameInformation.information.doubleTapWood = 0;
            GameInformation.information.doubleTapWater = 0;
            GameInformation.information.doubleTapRunning = 0;
        }
        // The water item is copied first: cost, count and tickValue into the item1 fields.
        GameInformation.information.item1cost = wateritems[0].cost;
        GameInformation.information.item1count = wateritems[0].count;
        GameInformation.information.item1tickValue = wateritems[0].tickValue;

        // items[0] is saved into the item2 fields, starting the 56 item values.
        GameInformation.information.item2pickcost = items[0].pickcost;
        GameInformation.information.item2woodcost = items[0].woodcost;
        GameInformation.information.item2stonecost = items[0].stonecost;
        GameInformation.information.item2ironcost = items[0].ironcost;
        GameInformation.information.item2goldcost = items[0].goldcost;
        GameInformation.information.item2diamondcost = items[0].diamondcost;
        GameInformation.information.item2count = items[0].count;
        GameInformation.information.item2tickValue = items[0].tickValue;

        // items[1] is saved into the item3 fields.
        GameInformation.information.item3pickcost = items[1].pickcost;
        GameInformation.information.item3woodcost = items[1].woodcost;
        GameInformation.information.item3stonecost = items[1].stonecost;
        GameInformation.information.item3ironcost = items[1].ironcost;
        GameInformation.information.item3goldcost = items[1].goldcost;
        GameInformation.information.item3diamondcost = items[1].diamondcost;
        GameInformation.information.item3count = items[1].count;
        GameInformation.information.item3tickValue = items[1].tickValue;

        // items[2] is saved into the item4 fields.
        GameInformation.information.item4pickcost = items[2].pickcost;
        GameInformation.information.item4woodcost = items[2].woodcost;
        GameInformation.information.item4stonecost = items[2].stonecost;
        GameInformation.information.item4ironcost = items[2].ironcost;
        GameInformation.information.item4goldcost = items[2].goldcost;
        GameInformation.information.item4diamondcost = items[2].diamondcost;
        GameInformation.information.item4count = items[2].count;
        GameInformation.information.item4tickValue = items[2].tickValue;

        // items[3] is saved into the item5 fields.
        GameInformation.information.item5pickcost = items[3].pickcost;
        GameInformation.information.item5woodcost = items[3].woodcost;
        GameInformation.information.item5stonecost = items[3].stonecost;
        GameInformation.information.item5ironcost = items[3].ironcost;
        GameInformation.information.item5goldcost = items[3].goldcost;
        GameInformation.information.item5diamondcost = items[3].diamondcost;
        GameInformation.information.item5count = items[3].count;
        GameInformation.information.item5tickValue = items[3].tickValue;

        // items[4] is saved into the item6 fields.
        GameInformation.information.item6pickcost = items[4].pickcost;
        GameInformation.information.item6woodcost = items[4].woodcost;
        GameInformation.information.item6stonecost = items[4].stonecost;
        GameInformation.information.item6ironcost = items[4].ironcost;
        GameInformation.information.item6goldcost = items[4].goldcost;
        GameInformation.information.item6diamondcost = items[4].diamondcost;
        GameInformation.information.item6count = items[4].count;
        GameInformation.information.item6tickValue = items[4].tickValue;

        // items[5] is saved into the item7 fields.
        GameInformation.information.item7pickcost = items[5].pickcost;
        GameInformation.information.item7woodcost = items[5].woodcost;
        GameInformation.information.item7stonecost = items[5].stonecost;
        GameInformation.information.item7ironcost = items[5].ironcost;
        GameInformation.information.item7goldcost = items[5].goldcost;
        GameInformation.information.item7diamondcost = items[5].diamondcost;
        GameInformation.information.item7count = items[5].count;
        GameInformation.information.item7tickValue = items[5].tickValue;

        // items[6] is saved into the item8 fields.
        GameInformation.information.item8pickcost = items[6].pickcost;
        GameInformation.information.item8woodcost = items[6].woodcost;
        GameInformation.information.item8stonecost = items[6].stonecost;
        GameInformation.information.item8ironcost = items[6].ironcost;
        GameInformation.information.item8goldcost = items[6].goldcost;
        GameInformation.information.item8diamondcost = items[6].diamondcost;
        GameInformation.information.item8count = items[6].count;
        GameInformation.information.item8tickValue = items[6].tickValue;

        // Wood items are saved with matching digits, starting with wooditems[0] into the wooditem0
        // fields.
        GameInformation.information.wooditem0pickcost = wooditems[0].pickcost;
        GameInformation.information.wooditem0woodcost = wooditems[0].woodcost;
        GameInformation.information.wooditem0stonecost = wooditems[0].stonecost;
        GameInformation.information.wooditem0ironcost = wooditems[0].ironcost;
        GameInformation.information.wooditem0goldcost = wooditems[0].goldcost;
        GameInformation.information.wooditem0diamondcost = wooditems[0].diamondcost;
        GameInformation.information.wooditem0count = wooditems[0].count;
        GameInformation.information.wooditem0tickValue = wooditems[0].tickValue;

        // wooditems[1] is saved into the wooditem1 fields.
        GameInformation.information.wooditem1pickcost = wooditems[1].pickcost;
        GameInformation.information.wooditem1woodcost = wooditems[1].woodcost;
        GameInformation.information.wooditem1stonecost = wooditems[1].stonecost;
        GameInformation.information.wooditem1ironcost = wooditems[1].ironcost;
        GameInformation.information.wooditem1goldcost = wooditems[1].goldcost;
        GameInformation.information.wooditem1diamondcost = wooditems[1].diamondcost;
        GameInformation.information.wooditem1count = wooditems[1].count;
        GameInformation.information.wooditem1tickValue = wooditems[1].tickValue;


        // wooditems[2] is saved into the wooditem2 fields.
        GameInformation.information.wooditem2pickcost = wooditems[2].pickcost;
        GameInformation.information.wooditem2woodcost = wooditems[2].woodcost;
        GameInformation.information.wooditem2stonecost = wooditems[2].stonecost;
        GameInformation.information.wooditem2ironcost = wooditems[2].ironcost;
        GameInformation.information.wooditem2goldcost = wooditems[2].goldcost;
        GameInformation.information.wooditem2diamondcost = wooditems[2].diamondcost;
        GameInformation.information.wooditem2count = wooditems[2].count;
        GameInformation.information.wooditem2tickValue = wooditems[2].tickValue;

        // wooditems[3] is saved into the wooditem3 fields.
        GameInformation.information.wooditem3pickcost = wooditems[3].pickcost;
        GameInformation.information.wooditem3woodcost = wooditems[3].woodcost;
        GameInformation.information.wooditem3stonecost = wooditems[3].stonecost;
        GameInformation.information.wooditem3ironcost = wooditems[3].ironcost;
        GameInformation.information.wooditem3goldcost = wooditems[3].goldcost;
        GameInformation.information.wooditem3diamondcost = wooditems[3].diamondcost;
        GameInformation.information.wooditem3count = wooditems[3].count;
        GameInformation.information.wooditem3tickValue = wooditems[3].tickValue;

        // wooditems[4] is saved into the wooditem4 fields.
        GameInformation.information.wooditem4pickcost = wooditems[4].pickcost;
        GameInformation.information.wooditem4woodcost = wooditems[4].woodcost;
        GameInformation.information.wooditem4stonecost = wooditems[4].stonecost;
        GameInformation.information.wooditem4ironcost = wooditems[4].ironcost;
        GameInformation.information.wooditem4goldcost = wooditems[4].goldcost;
        GameInformation.information.wooditem4diamondcost = wooditems[4].diamondcost;
        GameInformation.information.wooditem4count = wooditems[4].count;
        GameInformation.information.wooditem4tickValue = wooditems[4].tickValue;

        // wooditems[5] is saved into the wooditem5 fields.
        GameInformation.information.wooditem5pickcost = wooditems[5].pickcost;
        GameInformation.information.wooditem5woodcost = wooditems[5].woodcost;
        GameInformation.information.wooditem5stonecost = wooditems[5].stonecost;
        GameInformation.information.wooditem5ironcost = wooditems[5].ironcost;
        GameInformation.information.wooditem5goldcost = wooditems[5].goldcost;
        GameInformation.information.wooditem5diamondcost = wooditems[5].diamondcost;
        GameInformation.information.wooditem5count = wooditems[5].count;
        GameInformation.information.wooditem5tickValue = wooditems[5].tickValue;






        // Upgrades are saved into upgrade0 through upgrade6, seven values each.
        GameInformation.information.upgrade0pickcost = upgrades[0].pickcost;
        GameInformation.information.upgrade0woodcost = upgrades[0].woodcost;
        GameInformation.information.upgrade0stonecost = upgrades[0].stonecost;
        GameInformation.information.upgrade0ironcost = upgrades[0].ironcost;
        GameInformation.information.upgrade0goldcost = upgrades[0].goldcost;
        GameInformation.information.upgrade0diamondcost = upgrades[0].diamondcost;
        GameInformation.information.upgrade0count = upgrades[0].count;

        // upgrades[1] is saved into the upgrade1 fields.
        GameInformation.information.upgrade1pickcost = upgrades[1].pickcost;
        GameInformation.information.upgrade1woodcost = upgrades[1].woodcost;
        GameInformation.information.upgrade1stonecost = upgrades[1].stonecost;
        GameInformation.information.upgrade1ironcost = upgrades[1].ironcost;
        GameInformation.information.upgrade1goldcost = upgrades[1].goldcost;
        GameInformation.information.upgrade1diamondcost = upgrades[1].diamondcost;
        GameInformation.information.upgrade1count = upgrades[1].count;

        // upgrades[2] is saved into the upgrade2 fields.
        GameInformation.information.upgrade2pickcost = upgrades[2].pickcost;
        GameInformation.information.upgrade2woodcost = upgrades[2].woodcost;
        GameInformation.information.upgrade2stonecost = upgrades[2].stonecost;
        GameInformation.information.upgrade2ironcost = upgrades[2].ironcost;
        GameInformation.information.upgrade2goldcost = upgrades[2].goldcost;
        GameInformation.information.upgrade2diamondcost = upgrades[2].diamondcost;
        GameInformation.information.upgrade2count = upgrades[2].count;

        // upgrades[3] is saved into the upgrade3 fields.
        GameInformation.information.upgrade3pickcost = upgrades[3].pickcost;
        GameInformation.information.upgrade3woodcost = upgrades[3].woodcost;
        GameInformation.information.upgrade3stonecost = upgrades[3].stonecost;
        GameInformation.information.upgrade3ironcost = upgrades[3].ironcost;
        GameInformation.information.upgrade3goldcost = upgrades[3].goldcost;
        GameInformation.information.upgrade3diamondcost = upgrades[3].diamondcost;
        GameInformation.information.upgrade3count = upgrades[3].count;

        // upgrades[4] is saved into the upgrade4 fields.
        GameInformation.information.upgrade4pickcost = upgrades[4].pickcost;
        GameInformation.information.upgrade4woodcost = upgrades[4].woodcost;
        GameInformation.information.upgrade4stonecost = upgrades[4].stonecost;
        GameInformation.information.upgrade4ironcost = upgrades[4].ironcost;
        GameInformation.information.upgrade4goldcost = upgrades[4].goldcost;
        GameInformation.information.upgrade4diamondcost = upgrades[4].diamondcost;
        GameInformation.information.upgrade4count = upgrades[4].count;

        // upgrades[5] is saved into the upgrade5 fields.
        GameInformation.information.upgrade5pickcost = upgrades[5].pickcost;
        GameInformation.information.upgrade5woodcost = upgrades[5].woodcost;
        GameInformation.information.upgrade5stonecost = upgrades[5].stonecost;
        GameInformation.information.upgrade5ironcost = upgrades[5].ironcost;
        GameInformation.information.upgrade5goldcost = upgrades[5].goldcost;
        GameInformation.information.upgrade5diamondcost = upgrades[5].diamondcost;
        GameInformation.information.upgrade5count = upgrades[5].count;

        // upgrades[6] is saved into the upgrade6 fields.
        GameInformation.information.upgrade6pickcost = upgrades[6].pickcost;
        GameInformation.information.upgrade6woodcost = upgrades[6].woodcost;
        GameInformation.information.upgrade6stonecost = upgrades[6].stonecost;
        GameInformation.information.upgrade6ironcost = upgrades[6].ironcost;
        GameInformation.information.upgrade6goldcost = upgrades[6].goldcost;
        GameInformation.information.upgrade6diamondcost = upgrades[6].diamondcost;
        GameInformation.information.upgrade6count = upgrades[6].count;

        // Wood upgrades are saved into woodupgrade0 through woodupgrade6, seven values each.
        GameInformation.information.woodupgrade0pickcost = woodupgrades[0].pickcost;
        GameInformation.information.woodupgrade0woodcost = woodupgrades[0].woodcost;
        GameInformation.information.woodupgrade0stonecost = woodupgrades[0].stonecost;
        GameInformation.information.woodupgrade0ironcost = woodupgrades[0].ironcost;
        GameInformation.information.woodupgrade0goldcost = woodupgrades[0].goldcost;
        GameInformation.information.woodupgrade0diamondcost = woodupgrades[0].diamondcost;
        GameInformation.information.woodupgrade0count = woodupgrades[0].count;

        // woodupgrades[1] is saved into the woodupgrade1 fields.
        GameInformation.information.woodupgrade1pickcost = woodupgrades[1].pickcost;
        GameInformation.information.woodupgrade1woodcost = woodupgrades[1].woodcost;
        GameInformation.information.woodupgrade1stonecost = woodupgrades[1].stonecost;
        GameInformation.information.woodupgrade1ironcost = woodupgrades[1].ironcost;
        GameInformation.information.woodupgrade1goldcost = woodupgrades[1].goldcost;
        GameInformation.information.woodupgrade1diamondcost = woodupgrades[1].diamondcost;
        GameInformation.information.woodupgrade1count = woodupgrades[1].count;

        // woodupgrades[2] is saved into the woodupgrade2 fields.
        GameInformation.information.woodupgrade2pickcost = woodupgrades[2].pickcost;
        GameInformation.information.woodupgrade2woodcost = woodupgrades[2].woodcost;
        GameInformation.information.woodupgrade2stonecost = woodupgrades[2].stonecost;
        GameInformation.information.woodupgrade2ironcost = woodupgrades[2].ironcost;
        GameInformation.information.woodupgrade2goldcost = woodupgrades[2].goldcost;
        GameInformation.information.woodupgrade2diamondcost = woodupgrades[2].diamondcost;
        GameInformation.information.woodupgrade2count = woodupgrades[2].count;

        // woodupgrades[3] is saved into the woodupgrade3 fields.
        GameInformation.information.woodupgrade3pickcost = woodupgrades[3].pickcost;
        GameInformation.information.woodupgrade3woodcost = woodupgrades[3].woodcost;
        GameInformation.information.woodupgrade3stonecost = woodupgrades[3].stonecost;
        GameInformation.information.woodupgrade3ironcost = woodupgrades[3].ironcost;
        GameInformation.information.woodupgrade3goldcost = woodupgrades[3].goldcost;
        GameInformation.information.woodupgrade3diamondcost = woodupgrades[3].diamondcost;
        GameInformation.information.woodupgrade3count = woodupgrades[3].count;

        // woodupgrades[4] is saved into the woodupgrade4 fields.
        GameInformation.information.woodupgrade4pickcost = woodupgrades[4].pickcost;
        GameInformation.information.woodupgrade4woodcost = woodupgrades[4].woodcost;
        GameInformation.information.woodupgrade4stonecost = woodupgrades[4].stonecost;
        GameInformation.information.woodupgrade4ironcost = woodupgrades[4].ironcost;
        GameInformation.information.woodupgrade4goldcost = woodupgrades[4].goldcost;
        GameInformation.information.woodupgrade4diamondcost = woodupgrades[4].diamondcost;
        GameInformation.information.woodupgrade4count = woodupgrades[4].count;

        // woodupgrades[5] is saved into the woodupgrade5 fields.
        GameInformation.information.woodupgrade5pickcost = woodupgrades[5].pickcost;
        GameInformation.information.woodupgrade5woodcost = woodupgrades[5].woodcost;
        GameInformation.information.woodupgrade5stonecost = woodupgrades[5].stonecost;
        GameInformation.information.woodupgrade5ironcost = woodupgrades[5].ironcost;
        GameInformation.information.woodupgrade5goldcost = woodupgrades[5].goldcost;
        GameInformation.information.woodupgrade5diamondcost = woodupgrades[5].diamondcost;
        GameInformation.information.woodupgrade5count = woodupgrades[5].count;

        // woodupgrades[6] is saved into the woodupgrade6 fields.
        GameInformation.information.woodupgrade6pickcost = woodupgrades[6].pickcost;
        GameInformation.information.woodupgrade6woodcost = woodupgrades[6].woodcost;
        GameInformation.information.woodupgrade6stonecost = woodupgrades[6].stonecost;
        GameInformation.information.woodupgrade6ironcost = woodupgrades[6].ironcost;
        GameInformation.information.woodupgrade6goldcost = woodupgrades[6].goldcost;
        GameInformation.information.woodupgrade6diamondcost = woodupgrades[6].diamondcost;
        GameInformation.information.woodupgrade6count = woodupgrades[6].count;


        // Save comes after the bonus removal and all 205 copies, so what it sees is the same state
        // OnDestroy and SaveUpgradesMainMenu would produce from the same component values.
        GameInformation.information.Save();
    }

}
