/*
 * Loads all holidays through Holiday_List with the Ordinal column, whose nine-digit values order
 * weekday holidays before annual ones and annual before fixed. Remove opens a Holiday by ID and
 * deletes it.
 */
namespace LE
{
    public class HolidayList : DataObject
    {
        public HolidayList()
        {
            Open();
        }

        // Override

        public override bool Open()
        {
            return Open("Holiday_List", "Ordinal");
        }

        // Override

        public override bool Refresh()
        {
            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            var holiday = new Holiday(ID);
            return holiday.Remove();
        }
    }
}
