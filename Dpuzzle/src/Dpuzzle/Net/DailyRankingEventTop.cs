/*
 * Holds the data for a daily ranking event's top screen: the current daily event ID, high score,
 * end times, per-day records, several reward tables, point history and free-form parameter arrays.
 * Serialization to JSON, binary and query form is handed off to DailyRankingEventTopSerializer.
 * Update overwrites every property declared here from another instance. The query methods at the
 * end derive values from Records and RankingPointRewards: the summed points, the record for the
 * current DailyEventId, its day number, and the points left before a point-reward border.
 */
namespace Dpuzzle.Net
{
    using System;

    /// <summary>
    /// デイリーランキングイベント top
    /// </summary>
    public class DailyRankingEventTop : Brarovik.Net.Model
    {

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DailyRankingEventTop()
        {
        }

        /// <summary>
        /// デイリイベントID
        /// </summary>
        public int DailyEventId
        {
            get;
            set;
        }

        /// <summary>
        /// 最高ハイスコア
        /// </summary>
        public int HighScore
        {
            get;
            set;
        }

        /// <summary>
        /// イベント終了日時
        /// </summary>
        public global::System.DateTime EndAt
        {
            get;
            set;
        }

        /// <summary>
        /// デイリー期間終了日時
        /// </summary>
        public global::System.DateTime DailyEndAt
        {
            get;
            set;
        }

        /// <summary>
        /// 固定キャラデッキ
        /// </summary>
        public int FixDeckCharaId
        {
            get;
            set;
        }

        /// <summary>
        /// 記録一覧
        /// </summary>
        public DailyRankingRecord[] Records
        {
            // GetWinPoint, FindTodaysRecord, GetToday and GetNextRewardRequirePoint all read this
            // array, and none of them checks it for null first.
            get;
            set;
        }

        /// <summary>
        /// ランキング報酬一覧
        /// </summary>
        public DailyRankingReward[] RankingRewards
        {
            get;
            set;
        }

        /// <summary>
        /// ハイスコア報酬一覧
        /// </summary>
        public DailyRankingReward[] HighscoreRewards
        {
            get;
            set;
        }

        /// <summary>
        /// ランキングポイント報酬一覧
        /// </summary>
        public DailyRankingReward[] RankingPointRewards
        {
            // This is the only reward array that this class reads itself. The order of its entries
            // decides which border GetNextRewardRequirePoint reports.
            get;
            set;
        }

        /// <summary>
        /// NPC足切り報酬
        /// </summary>
        public DailyRankingReward[] NpcBorderRewards
        {
            get;
            set;
        }
        
        /// <summary>
        /// グループ内トータルコンボ数報酬
        /// </summary>
        public DailyRankingReward[] GroupTotalComboRewards
        {
            get;
            set;
        }
        
        /// <summary>
        /// 敵クリア報酬
        /// </summary>
        public DailyRankingReward[] EnemyClearRewards
        {
            get;
            set;
        }

        /// <summary>
        /// ランキングポイント取得履歴
        /// </summary>
        public DailyRankingEventRankingPoint[] RankingPoints
        {
            get;
            set;
        }

        /// <summary>
        /// 報酬受取済データ
        /// </summary>
        public DailyRankingReceivedReward[] DailyRankingReceivedRewards
        {
            get;
            set;
        }

        /// <summary>
        /// ウェブビューのURL
        /// </summary>
        public string RankingPointListUrl
        {
            get;
            set;
        }

        /// <summary>
        /// デイリーランキングイベントボスキャラ
        /// </summary>
        public DailyRankingEventEnemy DailyRankingEventEnemy
        {
            get;
            set;
        }

        /// <summary>
        /// イベントの開催期間
        /// </summary>
        public int EventDays
        {
            get;
            set;
        }
        
        /// <summary>
        /// 整数パラメータ
        /// </summary>
        public int[] IntParams
        {
            get;
            set;
        }
        
        /// <summary>
        /// 文字列パラメータ
        /// </summary>
        public string[] StringParams
        {
            get;
            set;
        }
        
        /// <summary>
        /// These four overrides only forward this instance to DailyRankingEventTopSerializer. The
        /// mapping between properties and wire data is not defined in this class.
        /// </summary>
        public override string ToJson(bool isPretty = false)
        {
            return DailyRankingEventTopSerializer.ToJson(this, isPretty);
        }

        public override void Unpack(byte[] bytes)
        {
            DailyRankingEventTopSerializer.Unpack(this, bytes);
        }
        
        public override byte[] Pack()
        {
            return DailyRankingEventTopSerializer.Pack(this);
        }
        
        public override string BuildQuery()
        {
            return DailyRankingEventTopSerializer.BuildQuery(this);
        }


        /// <summary>
        /// インスタンスを引数の内容で更新
        /// </summary>
        public virtual void Update(DailyRankingEventTop model)
        {
            // The model argument must be non-null. Arrays and DailyRankingEventEnemy are assigned
            // by reference, so afterwards both instances share the same array objects, and
            // changing an element through one is visible through the other.
            this.DailyEventId = model.DailyEventId;
            this.HighScore = model.HighScore;
            this.EndAt = model.EndAt;
            this.DailyEndAt = model.DailyEndAt;
            this.FixDeckCharaId = model.FixDeckCharaId;
            this.Records = model.Records;
            this.RankingRewards = model.RankingRewards;
            this.HighscoreRewards = model.HighscoreRewards;
            this.RankingPointRewards = model.RankingPointRewards;
            this.NpcBorderRewards = model.NpcBorderRewards;
            this.GroupTotalComboRewards = model.GroupTotalComboRewards;
            this.EnemyClearRewards = model.EnemyClearRewards;
            this.RankingPoints = model.RankingPoints;
            this.DailyRankingReceivedRewards = model.DailyRankingReceivedRewards;
            this.RankingPointListUrl = model.RankingPointListUrl;
            this.DailyRankingEventEnemy = model.DailyRankingEventEnemy;
            this.EventDays = model.EventDays;
            this.IntParams = model.IntParams;
            this.StringParams = model.StringParams;
        }

        /// <summary>
        /// 獲得したランキングポイントの合計を返します
        /// </summary>
        public int GetWinPoint()
        {
            int totalPoint = 0;

            // An empty Records array gives 0. Each record adds both its base and its additional
            // points, so records (100, 20) and (50, 0) give 170.
            for (int i = 0; i < this.Records.Length; i++)
            {
                totalPoint += this.Records[i].RankingPoint;
                totalPoint += this.Records[i].AdditionalRankingPoint;
            }

            return totalPoint;
        }

        /// <summary>
        /// 現在のイベントの記録を返す
        /// </summary>
        public DailyRankingRecord FindTodaysRecord()
        {
            // A DailyEventId of 0 or below counts as "no current event" and returns null without
            // searching the records.
            if (this.DailyEventId > 0)
            {
                // Array.Find returns the first record whose DailyEventId matches, or null if none
                // does. It throws ArgumentNullException if Records is null.
                return Array.Find(this.Records, x => x.DailyEventId == this.DailyEventId);
            }
            
            return null;
        }

        /// <summary>
        /// 現在のイベントが何日目かを返す
        /// </summary>
        public int GetToday()
        {
            // The result is -1 both when there is no current event and when no record matches, so
            // callers cannot tell these two cases apart. Otherwise the stored Day is returned
            // unchanged.
            if (this.DailyEventId > 0)
            {
                // This repeats the same lookup that FindTodaysRecord performs.
                var record = Array.Find(this.Records, x => x.DailyEventId == this.DailyEventId);
                if (record != null)
                {
                    return record.Day;
                }
            }
            
            return -1;
        }

        /// <summary>
        /// 次の報酬解放まで必要なポイント数
        /// </summary>
        public int GetNextRewardRequirePoint()
        {
            // The total comes from GetWinPoint, so Records must be non-null here as well as
            // RankingPointRewards.
            int totalPoint = this.GetWinPoint();
            var nextBorder = 0;
            
            // Scanning from the last entry backwards, the loop stops at the first entry it meets
            // whose border is still above the total. For example, with borders stored as [600,
            // 300, 100] and a total of 250, the border 100 is skipped because it is already
            // reached, and 300 is chosen.
            for (int i = this.RankingPointRewards.Length - 1; i >= 0; i--)
            {
                var reward = this.RankingPointRewards[i];
                if (totalPoint < reward.RequireBorder)
                {
                    nextBorder = reward.RequireBorder;
                    break;
                }
            }

            // nextBorder stays 0 when the array is empty or every border is already reached, so 0
            // means "no further reward" rather than "zero points left".
            if (nextBorder <= 0)
            {
                return 0;
            }
            
            // Continuing that example, 300 minus 250 returns 50 points still needed.
            return (nextBorder - totalPoint);
        }

    }
}
