/*
 * Checks the job models' settings files. Each model starts at its defaults without writing a file.
 * It raises PropertyChanged once per real change and saves that change, so a freshly built object
 * reads it back. A file that holds only some keys fills just those keys and leaves the rest at
 * their defaults. The constructor points the settings folder at the temporary one before any model
 * is used, and Changes records the property names a model announces.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using ff14bot.Helpers;
using Pririnix.Models.Jobs;
using Xunit;

namespace Pririnix.Tests
{
    public class SettingsTests
    {
        public SettingsTests() { JsonSettings.CharacterSettingsDirectory = TempSettings.Folder; }

        private static string PathOf(string model) => Path.Combine(TempSettings.Folder, "Pririnix", model + ".json");

        private static List<string> Changes(INotifyPropertyChanged model)
        {
            var names = new List<string>();
            model.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            return names;
        }

        [Fact]
        public void ModelsStartAtTheirDefaultsThenSaveChangesAndReadThemBack()
        {
            var ninja = NinjaModel.Instance;
            Assert.Equal(60, PaladinModel.Instance.InterventionPct);
            Assert.False(File.Exists(PathOf("NinjaModel")));
            Assert.False(File.Exists(PathOf("PaladinModel")));
            Assert.False(ninja.Hyoton);
            Assert.True(ninja.ShadowFang);
            Assert.Equal(NinjaTenChiJinChooses.默认循环, ninja.TenChiJinChoose);

            var changes = Changes(ninja);
            ninja.Hyoton = true;
            // Setting the same value again raises no second notification, so changes holds one
            // name.
            ninja.Hyoton = true;
            Assert.Equal(new[] { nameof(NinjaModel.Hyoton) }, changes);
            Assert.True(TempSettings.New<NinjaModel>().Hyoton);

            // Overwriting the file with a single key means the next object takes ShadeShiftPct
            // from it, while Hyoton and ShadowFang fall back to their defaults instead of the
            // values saved above.
            File.WriteAllText(PathOf("NinjaModel"), "{ \"ShadeShiftPct\": 30 }");
            var partial = TempSettings.New<NinjaModel>();
            Assert.Equal(30, partial.ShadeShiftPct);
            Assert.False(partial.Hyoton);
            Assert.True(partial.ShadowFang);
        }

        [Fact]
        public void BlueMageAnnouncesItsSettingNameAndSaves()
        {
            var blueMage = BlueMageModel.Instance;
            Assert.Equal(BlueMageRotationModes.最强力循环, blueMage.RotationMode);
            Assert.Equal(50, blueMage.WhiteWindPct);
            // Reading Instance and its values does not write the file, so it is still missing
            // here.
            Assert.False(File.Exists(PathOf("BlueMageModel")));

            var changes = Changes(blueMage);
            blueMage.WhiteWindPct = 60;
            Assert.Equal(new[] { nameof(BlueMageModel.WhiteWindPct) }, changes);
            Assert.Equal(60, TempSettings.New<BlueMageModel>().WhiteWindPct);
        }
    }
}
