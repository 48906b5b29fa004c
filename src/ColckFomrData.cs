namespace WorldAnalogClock
{
    /// <summary>
    /// This pairs a clock window with a time zone index. Both values are fixed at construction.
    /// </summary>
    class ColckFomrData
    {
        private Form1 TimeZoneform;
        private int TimeZoneindex;
        public ColckFomrData(Form1 F, int timezone)
        {
            TimeZoneform = F;
            TimeZoneindex = timezone;
        }

        public Form1 ClockFome
        {
            get { return TimeZoneform; }
        }

        public int TimeZoneIndex
        {
            get { return TimeZoneindex; }
        }
    }
}
