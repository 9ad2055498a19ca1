using System.ComponentModel;
using System.IO;
using Welvanix.DisplayLink.Interfaces.DataInput;
using Xunit;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    [Collection("Statics")]
    public class DivingDataTests : StaticsTest
    {
        [Fact]
        public void ExportedEventImportsBackAsANewEvent()
        {
            var evt = new DivingEvent { EventTitle = "Girls 1 Meter" };
            evt.Add(new Diver { LastName = "Smith", FirstName = "Ann", Team = "USA" });
            evt.Add(new Diver { LastName = "Jones", FirstName = "Bo" });
            DivingData.Events = new BindingList<DivingEvent> { evt };
            var path = Path.Combine(Dir, "export.xml");

            DivingData.SaveEventToXML(evt, path);
            var loaded = DivingData.LoadEventFromXML(path);

            // The import appends a new event after the existing one, and the event returned is the
            // same object as the one in the list.
            Assert.Same(loaded, DivingData.Events[1]);
            Assert.Equal("Girls 1 Meter", loaded.EventTitle);
            // A team that was never set comes back as "" after the export and import, not as null.
            Assert.Equal(new[] { "Smith", "Ann", "USA", "Jones", "Bo", "" },
                new[] { loaded[0].LastName, loaded[0].FirstName, loaded[0].Team, loaded[1].LastName, loaded[1].FirstName, loaded[1].Team });
        }

        [Fact]
        public void GetName_AppliesFormatAndCasingToThePairedEvent()
        {
            var evt = new DivingEvent { EventTitle = "Men's Three Meter Synchro - Finals" };
            evt.Add(new Diver { LastName = "Smith", FirstName = "Ann" });
            evt.Add(new Diver { LastName = "Jones" }); // as a text import leaves it
            evt.Add(new Diver()); // as "Insert Row" leaves it
            DivingData.Events = new BindingList<DivingEvent> { evt };
            // Timer 1 shows event 0 and timer 2 is unpaired. Timers 3 and 4 also show event 0.
            DivingData.DivingEventToTimerPairings = new[] { 0, -1, 0, 0 };

            DivingData.NameFormat = NameFormat.SynchroDiving;
            DivingData.NameCasing = NameCasing.AsEntered;
            Assert.Equal("Smith / Ann", DivingData.GetName(0, 0));
            DivingData.NameFormat = NameFormat.LastNameFirstInitial;
            DivingData.NameCasing = NameCasing.LastNameUppercase;
            Assert.Equal("SMITH, A", DivingData.GetName(0, 0));
            DivingData.NameFormat = NameFormat.LastNameOnly;
            DivingData.NameCasing = NameCasing.FullNameUppercase;
            Assert.Equal("JONES", DivingData.GetName(0, 1));
            // A diver with every name null must still format without throwing.
            Assert.Null(Record.Exception(() => DivingData.GetName(0, 2)));

            // An unpaired timer (index 1) and an index past the four timers (4) both give "".
            Assert.Equal("", DivingData.GetName(1, 0));
            Assert.Equal("", DivingData.GetName(4, 0));
            Assert.Equal("M 3m Sync-Fin", DivingData.GetEventTitle(0, true));
        }

        [Fact]
        public void EventCachedWithoutATitleHasAnEmptyShortTitle()
        {
            Directory.CreateDirectory(StaticData.StoredDataPath);
            // This event has no eventtitle element at all.
            File.WriteAllText(Path.Combine(StaticData.StoredDataPath, "DivingData.cache"), "<divingdata><divingevent><diver><lastname>Lee</lastname></diver></divingevent></divingdata>");
            DivingData.LoadFromFile();
            Assert.Equal("", DivingData.GetEventTitle(0, true));
        }
    }

    /// <summary>
    /// The class shares the Statics collection, so it never runs alongside the tests that change
    /// static data.
    /// </summary>
    [Collection("Statics")]
    public class DiveDescriptionTests
    {
        [Fact]
        public void DescribesDiveCodes()
        {
            Assert.Equal("Forward 1½ Somersaults 1 Twist Free", DiveDescription.LongDescription("5132D"));
            Assert.Equal("Fwd Dive Tuck", DiveDescription.ShortDescription("101C"));
            Assert.Equal("Forward Flying 1½ Somersaults Tuck", DiveDescription.LongDescription("113C"));
            Assert.Equal("Arm. Forward 1 Somersault Pike", DiveDescription.LongDescription("612B"));
            Assert.Equal("Pino Dorso 2 Vueltas 1½ Giros Libre", DiveDescription.LongDescription_ES("6243D"));
            Assert.Equal("Adelante Volado 1½ Vueltas Agrupado", DiveDescription.LongDescription_ES("113C"));
            Assert.Equal("Adn Clav Rct", DiveDescription.ShortDescription_ES("401A"));
            Assert.Equal("Front Jump Straight", DiveDescription.ShortDescription_ES("100a"));
            // A code shorter than the ones above gives "" rather than throwing.
            Assert.Equal("", DiveDescription.LongDescription("12C"));
        }
    }
}
