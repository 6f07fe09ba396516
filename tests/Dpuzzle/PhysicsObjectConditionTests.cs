using Dpuzzle.InGame;
using UnityEngine;
using Xunit;

namespace Tests.Dpuzzle
{
    /// <summary>Which charas, items and gimmicks a physics condition takes in.</summary>
    public class PhysicsObjectConditionTests
    {
        readonly BubbleChara chara5, chara6;
        readonly BubbleItem item7, item8;
        readonly Gimmick gimmick;

        public PhysicsObjectConditionTests()
        {
            // Each object is built with only the id the condition looks at.
            Host.Reset();
            chara5 = new GameObject("chara5").AddComponent<BubbleChara>();
            chara5.CharaId = 5;
            chara6 = new GameObject("chara6").AddComponent<BubbleChara>();
            chara6.CharaId = 6;
            item7 = new GameObject("item7").AddComponent<BubbleItem>();
            item7.ItemId = 7;
            item8 = new GameObject("item8").AddComponent<BubbleItem>();
            item8.ItemId = 8;
            gimmick = new GameObject("gimmick").AddComponent<Gimmick>();
        }

        /// <summary>chara5, chara6, item7, item8, gimmick as 0/1.</summary>
        string Includes(PhysicsObjectCondition condition) => string.Concat(
            condition.IsInclude(chara5) ? 1 : 0, condition.IsInclude(chara6) ? 1 : 0,
            condition.IsInclude(item7) ? 1 : 0, condition.IsInclude(item8) ? 1 : 0,
            condition.IsInclude(gimmick) ? 1 : 0);

        [Fact]
        public void ConditionStringsDecideWhatIsIncluded()
        {
            // With no condition string, everything is included, as with "ia".
            Assert.Equal("11111", Includes(new PhysicsObjectCondition()));
            Assert.Equal("11111", Includes(new PhysicsObjectCondition("ia")));
            // An empty string includes nothing.
            Assert.Equal("00000", Includes(new PhysicsObjectCondition("")));
            // "ibt" picks by kind: 1 takes the charas, 2 the items, and -1 is ignored. Only "ia"
            // takes the gimmick.
            Assert.Equal("11000", Includes(new PhysicsObjectCondition("ibt:1")));
            Assert.Equal("11110", Includes(new PhysicsObjectCondition("ibt:1|2")));
            Assert.Equal("00110", Includes(new PhysicsObjectCondition("ibt:-1|2")));
            Assert.Equal("10000", Includes(new PhysicsObjectCondition("ici:5")));
            // Unparsable ids such as "x" are skipped, not fatal.
            Assert.Equal("00100", Includes(new PhysicsObjectCondition("iii:7|x")));
            Assert.Equal("10100", Includes(new PhysicsObjectCondition("ici:5,iii:7")));
            Assert.Equal("10110", Includes(new PhysicsObjectCondition("ibt:2,ici:5")));
            // A later "ici" replaces an earlier one, and the unknown key "zz" is ignored.
            Assert.Equal("01000", Includes(new PhysicsObjectCondition("ici:5,zz:1,ici:6")));
            // "ia" anywhere in the list overrides the narrower filters.
            Assert.Equal("11111", Includes(new PhysicsObjectCondition("ici:5,ia")));
        }

        [Fact]
        public void ExcludedObjectsStayUntilRemovedAsOftenAsAdded()
        {
            var condition = new PhysicsObjectCondition("ia");
            condition.AddExcludeObject(chara5.gameObject);
            // Exclusions are counted: two adds need two removes.
            condition.AddExcludeObject(chara5.gameObject);
            Assert.True(condition.IsExludeObject(chara5.gameObject));
            Assert.False(condition.IsExludeObject(item7.gameObject));
            // Exclusion is a separate list and does not change IsInclude.
            Assert.True(condition.IsInclude(chara5));

            condition.RemoveExcludeObject(chara5.gameObject);
            Assert.True(condition.IsExludeObject(chara5.gameObject));
            condition.RemoveExcludeObject(chara5.gameObject);
            Assert.False(condition.IsExludeObject(chara5.gameObject));
        }
    }
}
