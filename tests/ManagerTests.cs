/*
 * Tests XIOCardMgr through its saved configuration: NewManager deletes the Config folder so each
 * test starts with no file, Card builds and stores a card through AddDI and AddDO, and most tests
 * read the file back with a fresh manager's LoadConfig. They check registration, driver loading,
 * Reset, adding, updating and deleting points, lookups across cards, and the two ways of filling
 * objects with stored points.
 */
using Entity;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The tests share the configuration file and IEntityMgr<XIOCard>.Instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XIOCard.Tests
{
    public class ManagerTests
    {
        /// <summary>A manager with no configuration file.</summary>
        internal static XIOCardMgr NewManager()
        {
            var dir = Path.Combine(Application.StartupPath, "Config");
            // With the folder gone LoadConfig finds no file, leaving no items and returning true.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // Constructing a manager also makes it the registered one, as
            // GetManager_GivesTheRegisteredManager checks.
            return new XIOCardMgr();
        }

        /// <summary>A card with an input Start and an output Lamp (Value 1), saved through the manager.</summary>
        internal static XIOCard Card(XIOCardMgr mgr, string dll)
        {
            var card = new XIOCard { Name = "card", CardInstanceDll = dll };
            // Update is never called for the card here, so the tests rely on AddDI storing the
            // card as well as the point.
            mgr.AddDI(card, new XDIDO { Name = "Start" });
            mgr.AddDO(card, new XDIDO { Name = "Lamp", Value = 1 });
            return card;
        }

        [Fact]
        public void GetManager_GivesTheRegisteredManager()
        {
            // The finder is picked by reflection as the one IDeviceFinder subclass in the
            // manager's assembly.
            var finderType = typeof(XIOCardMgr).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(IDeviceFinder)));
            var finder = (IDeviceFinder)Activator.CreateInstance(finderType);
            // With no registered manager GetManager creates one and keeps returning it; a manager
            // built later takes its place.
            IEntityMgr<XIOCard>.Instance = null;
            var created = finder.GetManager();
            Assert.IsType<XIOCardMgr>(created);
            Assert.Same(created, finder.GetManager());
            var registered = new XIOCardMgr();
            Assert.Same(registered, finder.GetManager());
        }

        [Fact]
        public void SavedCard_ComesBackWithItsDriver()
        {
            var card = Card(NewManager(), "SimCard");
            var loaded = new XIOCardMgr();
            Assert.True(loaded.LoadConfig());
            var back = Assert.Single(loaded.Items);
            // Equals compares the points' fields, so these pass only if the points came back
            // through the file unchanged.
            Assert.True(card.DIList.Single().Equals(back.DIList.Single()));
            Assert.True(card.DOList.Single().Equals(back.DOList.Single()));
            // CardInstanceDll SimCard yields an instance of SimCard.SimCard, whose supported types
            // become CardTypes and which shares the card's DOList by reference.
            Assert.Equal("SimCard.SimCard", back.CardInstance.GetType().FullName);
            Assert.Equal(back.CardInstance.GetSupportType(), back.CardTypes);
            Assert.Same(back.DOList, back.CardInstance.DOList);
        }

        [Fact]
        public void Init_TrueWithSimCard_FalseWithAMissingDll()
        {
            Card(NewManager(), "SimCard");
            Assert.True(new XIOCardMgr().Init());

            var mgr = NewManager();
            Assert.True(mgr.LoadConfig());
            // The fresh LoadConfig found no file, so this is the only card and Init fails on its
            // missing driver.
            Card(mgr, "NoSuchCard");
            Assert.False(mgr.Init());

            // A driver that can't be loaded skips its card only, and the next call loads again.
            Card(mgr, "SimCard");
            var loaded = new XIOCardMgr();
            Assert.False(loaded.LoadConfig());
            Assert.NotNull(loaded.Items[1].CardInstance);
            // A second call fails again, so the missing driver is tried anew each time rather than
            // remembered.
            Assert.False(loaded.LoadConfig());
        }

        [Fact]
        public void Reset_ClearsOutputsAndLeavesInputs()
        {
            var mgr = NewManager();
            var card = Card(mgr, "SimCard");
            card.DIList[0].Value = 1;
            // Reset sets each output Value to 0 and leaves inputs as they were.
            mgr.Reset();
            Assert.Equal(0, card.DOList[0].Value);
            Assert.Equal(1, card.DIList[0].Value);
        }

        [Fact]
        public void AddUpdataDeleteDO_KeepIDsUniqueAndIgnoreUnknownOnes()
        {
            var mgr = NewManager();
            var card = Card(mgr, "SimCard");
            var stored = card.DOList[0];
            // AddDO with an ID already stored returns the stored point and adds nothing.
            Assert.Same(stored, mgr.AddDO(card, new XDIDO { ID = stored.ID, Name = "dup" }));
            Assert.Null(mgr.UpdataDO(card, new XDIDO { Name = "unknown" }));
            var renamed = stored.Clone();
            renamed.Name = "renamed";
            // UpdataDO replaces by ID and returns the object given, or null when the ID is
            // unknown.
            Assert.Same(renamed, mgr.UpdataDO(card, renamed));
            mgr.DeleteDO(card, "unknown");
            Assert.Same(renamed, Assert.Single(card.DOList));
            mgr.DeleteDO(card, stored.ID);
            var loaded = new XIOCardMgr();
            loaded.LoadConfig();
            // The deletion is saved: a fresh load sees no outputs.
            Assert.Empty(loaded.Items[0].DOList);
        }

        [Fact]
        public void Lookups_ScanAllCards()
        {
            var mgr = NewManager();
            var a = Card(mgr, "SimCard");
            var b = Card(mgr, "SimCard");
            Assert.Equal(new[] { a.DIList[0], b.DIList[0] }, mgr.GetAllDI());
            Assert.Equal(new[] { a.DOList[0], b.DOList[0] }, mgr.GetAllDO());
            Assert.Same(a.DIList[0], mgr.GetDI(a.DIList[0].ID));
            Assert.Same(a.DOList[0], mgr.GetDO(a.DOList[0].ID));
            // Inputs and outputs are looked up apart, so an output's ID finds no input.
            Assert.Null(mgr.GetDI(a.DOList[0].ID));
            // With the same name on two cards the last one wins.
            Assert.Same(b.DIList[0], mgr.GetDIByName("Start"));
            Assert.Same(b.DOList[0], mgr.GetDOByName("Lamp"));
            // Name lookups are case-sensitive.
            Assert.Null(mgr.GetDOByName("lamp"));
        }

        public class Target
        {
            public XDIDO In { get; set; }
            public XDIDO Out { get; set; }
            public XDIDO Gone { get; set; }
            public XDIDO None { get; set; }
        }

        [Fact]
        public void MatchObject_SwapsPointsByID()
        {
            var mgr = NewManager();
            var card = Card(mgr, "SimCard");
            // In and Out are copies carrying stored IDs; Gone has a fresh ID that no card holds,
            // and None stays null.
            object target = new Target { In = card.DIList[0].Clone(), Out = card.DOList[0].Clone(), Gone = new XDIDO() };
            Assert.True(mgr.MatchObject(ref target));
            var t = (Target)target;
            Assert.Same(card.DIList[0], t.In);
            Assert.Same(card.DOList[0], t.Out);
            // A point whose ID matches nothing is cleared rather than kept.
            Assert.Null(t.Gone);
            Assert.Null(t.None);
        }

        public class Inner
        {
            public XDIDO Lamp { get; set; }
        }

        public class Param : IParamIn
        {
            public XDIDO Start { get; set; }
            public XDIDO Other { get; set; }
            public Inner Nested { get; set; }
        }

        [Fact]
        public void MatchParamByName_FillsPointsNamedLikeTheirProperties()
        {
            var mgr = NewManager();
            var card = Card(mgr, "SimCard");
            var other = new XDIDO();
            var param = new Param { Other = other, Nested = new Inner() };
            // Start gets the input named Start and Nested.Lamp the output named Lamp, so nested
            // objects are searched too; Other matches no point name and keeps its object.
            Assert.True(mgr.MatchParamByName(ref param));
            Assert.Same(card.DIList[0], param.Start);
            Assert.Same(other, param.Other);
            Assert.Same(card.DOList[0], param.Nested.Lamp);
            Param none = null;
            // A null parameter yields false.
            Assert.False(mgr.MatchParamByName(ref none));
        }

        [Fact]
        public void XDIDO_CloneIsEqualUntilItsValueChanges()
        {
            var point = new XDIDO { Name = "p", Description = "d", IO = 3, AxisPort = 4, Value = 1 };
            var clone = point.Clone();
            Assert.True(point.Equals(clone));
            clone.Value = 0;
            // Clone copies every field set here, so the two stay equal until one Value differs,
            // and the original keeps its own Value.
            Assert.False(point.Equals(clone));
            Assert.Equal(1, point.Value);
            Assert.False(point.Equals((XDIDO)null));
        }
    }
}
