/*
 * Pairs a clock form with a time-zone index; both are set once in the constructor and exposed
 * read-only.
 */
namespace WorldAnalogClock
{
    class ClockFormData
    {
        private Form1 TimeZoneform;
        private int TimeZoneindex;
        public ClockFormData(Form1 F, int timezone)
        {
            TimeZoneform = F;
            TimeZoneindex = timezone;
        }

        public Form1 ClockForm
        {
            get { return TimeZoneform; }
        }

        public int TimeZoneIndex
        {
            get { return TimeZoneindex; }
        }
    }
}
