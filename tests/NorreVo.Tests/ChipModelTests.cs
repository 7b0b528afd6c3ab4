/*
 * Checks the chip model built from a register map: how register sets are named and looked up, how
 * a bit field takes its value through its mask and shift, how the PEC checksum and packet bytes
 * are formed, and that the shipped map holds every register and field the program relies on. Maps
 * come either from the inline JSON, read by JsonParser, or from Board.Map(). The test that needs a
 * live controller gets one from Board.Connect, which also hands back the chip model it fills.
 */
using System.Collections.Generic;
using System.Linq;
using ChipObjects;
using DemoInterface;
using Xunit;

namespace NorreVo.Tests
{
    // The chip model
    public class ChipModelTests : BoardTest
    {
        /// <summary>
        /// Addresses, reset values and masks are hex text, so "12" is 0x12. Port has two instances
        /// and Global only one, which is what the set-naming asserts below depend on.
        /// </summary>
        const string SmallMap = @"{""chipname"": ""T"", ""Sets"": [
            {""name"": ""Global"", ""instances"": [{""registers"": [
                {""name"": ""gcfg"", ""address"": ""9"", ""resetvalue"": ""24"", ""rwmode"": ""rw"", ""bitfields"": [
                    {""name"": ""low"", ""bitmask"": ""3""}, {""name"": ""mid"", ""bitmask"": ""3C""}]}]}]},
            {""name"": ""Port"", ""instances"": [
                {""registers"": [{""name"": ""p0st"", ""address"": ""12"", ""resetvalue"": ""0"", ""rwmode"": ""ro"", ""bitfields"": []}]},
                {""registers"": [{""name"": ""p1st"", ""address"": ""22"", ""resetvalue"": ""0"", ""rwmode"": ""ro"", ""bitfields"": []}]}]}]}";

        [Fact]
        public void SmallMapBuildsNumberedSetsLookupsAndShiftedFields()
        {
            // No controller is passed, so only what the map alone yields is checked here.
            Chip chip = new OBDEREN4296(null, JsonParser.Deserialize.deserializeJson(SmallMap));

            Assert.NotNull(chip.GetRegisterSet("Global"));
            // A set with several instances is numbered from 0, so the second Port instance is
            // Port1 and the bare name Port finds nothing, while the single Global instance keeps
            // its plain name.
            Assert.Equal("p1st", chip.GetRegisterSet("Port1").Registers.Single().Name);
            Assert.Null(chip.GetRegisterSet("Port"));
            Assert.Equal(0x22, chip.GetRegisterByName("p1st").Address);
            Assert.Equal("p0st", chip.GetRegisterByAddress(0x12).Name);
            Assert.Null(chip.GetRegisterByAddress(0x13));
            Assert.Null(chip.GetRegisterByName("p2st"));
            // reset value 0x24: mask 0x3C holds 9, mask 0x03 holds 0
            Register gcfg = chip.GetRegisterByName("gcfg");
            Assert.Equal(9, gcfg.GetBitField("mid").Value);
            Assert.Equal(0, gcfg.GetBitField("low").Value);
            Assert.Equal(0, chip.ReadRegister(0x30)); // not in the map: no controller call
        }

        /// <summary>
        /// A field write must change only its own bits and leave the rest of the register as it
        /// was.
        /// </summary>
        [Fact]
        public void BitFieldWriteShiftsTheValueIntoTheBoardsRegister()
        {
            Dictionary<string, object> state = Board.State();
            // The state's register entries are keyed by hex text; 0x41 sets bits 6 and 0 only.
            state.Part("registers")["0x14"] = 0x41;
            OBDEREN4296 chip;
            Controller controller = Board.Connect(Board.Start(state), out chip);

            chip.GetRegisterByName("p0cfg1").GetBitField("tod_trestart_timer").Write(2);

            // 2 shifted into mask 0x0C gives 0x08; 0x41 with bits 3-2 cleared is still 0x41, and
            // 0x41 | 0x08 = 0x49.
            Assert.Equal(0x49, chip.ReadRegister(0x14)); // bits 3-2 take 2, the rest stay
            Assert.Equal(2, chip.GetRegisterByName("p0cfg1").GetBitField("tod_trestart_timer").Value);
        }

        // CRC-8 with x^8 + x^2 + x + 1, worked by hand: 0x01 from 0 shifts the polynomial in
        // once (0x07); 0x80 from 0 shifts it in at the first bit and carries it 7 places:
        // 0x07 -> 0x0E -> ... -> 0x380 folded = 0x89. The published check of "123456789" is 0xF4.
        [Fact]
        public void PecIsCrc8OverTheLowByte()
        {
            Chip chip = new OBDEREN4296(null, Board.Map());
            Assert.Equal(0x07, chip.GetPEC(0x01, 0));
            Assert.Equal(0x89, chip.GetPEC(0x80, 0));
            ushort pec = 0;
            // Each character's code is fed in order, with the previous result as the next seed.
            foreach (char c in "123456789")
                pec = chip.GetPEC(c, pec);
            Assert.Equal(0xF4, pec);
            // Only the low byte counts: 0x1234 and 0x34 give the same PEC because the 0x12 is
            // dropped.
            Assert.Equal(chip.GetPEC(0x34, 0xAA), chip.GetPEC(0x1234, 0xAA));
        }

        [Fact]
        public void PacketSerializesMarkersDescriptorLengthAndPayload()
        {
            // Only the first three characters of the descriptor reach the bytes; the X does not.
            Packet packet = new Packet("wdrX", new byte[] { 0x15, 0x00 });
            packet.Add(0x40);
            // Five fixed bytes lead and five trail; between them come w, d, r, the payload length
            // 3 (two bytes from the constructor plus one from Add) and then 0x15, 0x00, 0x40 in
            // the order given.
            Assert.Equal(new byte[] { 0xAA, 0xAB, 0xAC, 0xAD, 0xAE, (byte)'w', (byte)'d', (byte)'r', 3, 0x15, 0x00, 0x40,
                                      0xBA, 0xBB, 0xBC, 0xBD, 0xBE }, packet.Serialize());
        }

        [Fact]
        public void StatusAndFriendlyNamesDecode()
        {
            OBDEREN4296 chip = new OBDEREN4296(null, Board.Map());
            // Codes outside the table, such as 7, decode to "unknown".
            Assert.Equal("delivering", chip.StatusDecode(2));
            Assert.Equal("prepdet", chip.StatusDecode(6));
            Assert.Equal("unknown", chip.StatusDecode(7));
            Assert.Equal("Valid PD", chip.BitFieldNameToFriendly("valid_signature"));
            // A name with no friendly form comes back unchanged, which is what the later NotEqual
            // checks use to prove a friendly name exists.
            Assert.Equal("gadc_sel", chip.BitFieldNameToFriendly("gadc_sel"));
        }

        // The shipped map holds every name the program looks up, at the address it uses
        [Fact]
        public void ShippedMapHoldsWhatTheProgramLooksUp()
        {
            OBDEREN4296 chip = new OBDEREN4296(null, Board.Map());

            Assert.Equal("gid", chip.GetRegisterByAddress(4).Name);
            Assert.Equal("grev", chip.GetRegisterByAddress(5).Name);
            Assert.Equal("gcmd", chip.GetRegisterByAddress(8).Name);
            Assert.NotNull(chip.GetRegisterByName("gadccfg").GetBitField("gadc_sample_mode"));
            // Shifting the mask down gives the largest value the field holds, so it must be able
            // to hold 12.
            Assert.True(chip.GetRegisterByName("gadccfg").GetBitField("gadc_sel").BitMask >> chip.GetRegisterByName("gadccfg").GetBitField("gadc_sel").BitShift >= 12);
            Assert.True(chip.GetRegisterByName("gadccfg").Address < chip.GetRegisterByName("gadcdat").Address);
            // The converter reading is 12 bits wide.
            Assert.Equal(0xFFF, chip.GetRegisterByName("gadcdat").GetBitField("gadc").BitMask);
            // Every field of these two registers needs a friendly name.
            foreach (string register in new[] { "gfltev", "giost" })
                foreach (BitField field in chip.GetRegisterByName(register).BitFields)
                    Assert.NotEqual(field.Name, chip.BitFieldNameToFriendly(field.Name));

            Dictionary<string, Dictionary<string, int>> globalLayout = chip.LayoutKey("Global");
            // Every Global register must have a place in the Global layout.
            Assert.All(chip.GetRegisterSet("Global").Registers, r => Assert.Contains(r.Name, globalLayout.Keys));
            for (int n = 0; n < 5; n++)
            {
                // Port n's registers sit 16 addresses above port n-1's, so for n = 2, pse_status
                // is looked for at 18 + 32 = 50.
                ushort b = (ushort)(16 * n);
                Assert.NotNull(chip.GetRegisterByAddress((ushort)(18 + b)).GetBitField("pse_status"));
                foreach (string name in new[] { "sw_en", "sw_pse_ready", "sw_power_available", "sw_pse_wakeup", "tmfvdo_timer_disable", "set_classification_mode" })
                    Assert.NotNull(chip.GetRegisterByAddress((ushort)(19 + b)).GetBitField(name));
                Register cfg1 = chip.GetRegisterByName("p" + n + "cfg1");
                // Each override flag is one bit wide, and each timer below is two bits wide.
                Assert.Equal(1, Helpers.CountSetBits(cfg1.GetBitField("sig_override_good").BitMask));
                foreach (string name in new[] { "tinrush_timer", "tod_trestart_timer", "tlim_timer_top" })
                    Assert.Equal(2, Helpers.CountSetBits(cfg1.GetBitField(name).BitMask));
                Assert.Equal(0xFF, chip.GetRegisterByAddress((ushort)(21 + b)).GetBitField("mfvs_threshold").BitMask);
                Assert.Equal(0xFFF, chip.GetRegisterByAddress((ushort)(22 + b)).GetBitField("source_current").BitMask);
                Assert.NotNull(chip.GetRegisterByName("giost").GetBitField("pg_out" + n));
                Register events = chip.GetRegisterByName("p" + n + "ev");
                Assert.Equal(10, events.BitFields.Count);
                Assert.All(events.BitFields, f => Assert.NotEqual(f.Name, chip.BitFieldNameToFriendly(f.Name)));

                Dictionary<string, Dictionary<string, int>> layout = chip.LayoutKey("Port");
                // Port layout keys are written with pn; for n = 3, pn becomes p3, so pncfg1
                // matches p3cfg1.
                HashSet<string> keys = new HashSet<string>(layout.Keys.Select(k => k.Replace("pn", "p" + n)));
                Assert.All(chip.GetRegisterSet("Port" + n).Registers, r => Assert.Contains(r.Name, keys));
            }
        }
    }
}
