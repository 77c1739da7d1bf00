/*
 * Stores per-minute history records for YF-GW, BBR and device entries, each group kept under a
 * tag, and runs queries and edits over the whole set. HistoryDetailData owns three lists of
 * per-tag containers. Each container owns its own list of minute records, and each record carries
 * a SequenceNo. The minimum and maximum queries, both range deletions and the three sorts walk
 * every container and act only on SequenceNo. A sequence number therefore ties together records of
 * all three kinds. Every type is marked Serializable with public fields, and each constructor
 * creates its lists, so a freshly built object holds empty, non-null lists.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    // 経路情報履歴

    /// <summary>
    /// YFGW 毎分履歴
    /// </summary>
    [Serializable]
    public class HistDetail_YFGW_Minutely
    {
        /// <summary>
        /// ヒストリ記録時間
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public UInt32 SequenceNo;

        /// <summary>
        /// 通信機器ジョイン状態
        /// </summary>
        public HistoryJoinStatus JoinStatus;

        /// <summary>
        /// IN活性状態
        /// </summary>
        public HistoryHWStatus HWStatus;

        /// <summary>
        /// YF-GW経路冗長化の状態
        /// </summary>
        public History410Active YFGWRedunStatus;

        /// <summary>
        /// Minute record for one YF-GW. The empty constructor leaves every field at its default:
        /// Time is DateTime.MinValue, SequenceNo is 0 and the enum fields hold the value zero.
        /// Callers fill the public fields after creation.
        /// </summary>
        public HistDetail_YFGW_Minutely()
        {
        }
    }


    /// <summary>
    /// YF-GWの履歴データ
    /// </summary>
    [Serializable]
    public class YFGWHistDetailData
    {
        /// <summary>
        /// YF-GWのタグ名
        /// </summary>
        public string YFGWTag;

        /// <summary>
        /// YF-GWの毎分履歴詳細データリスト
        /// </summary>
        public List<HistDetail_YFGW_Minutely> YFGWMinuHistDetailList;

        /// <summary>
        /// Groups the minute records of one YF-GW under its tag. The list is created here so
        /// records can be added at once, while YFGWTag stays null until a caller sets it.
        /// </summary>
        public YFGWHistDetailData()
        {
            YFGWMinuHistDetailList = new List<HistDetail_YFGW_Minutely>();
        }
    };

    /// <summary>
    /// BBR 毎分履歴
    /// </summary>
    [Serializable]
    public class HistDetail_BBR_Minutely
    {
        /// <summary>
        /// ヒストリ記録時間
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public UInt32 SequenceNo;

        /// <summary>
        /// 通信機器ジョイン状態
        /// </summary>
        public HistoryJoinStatus JoinStatus;

        /// <summary>
        /// IN活性状態
        /// </summary>
        public HistoryHWStatus HWStatus;

        /// <summary>
        /// Same shape as the YF-GW minute record but without the redundancy state. The empty
        /// constructor leaves every field zeroed.
        /// </summary>
        public HistDetail_BBR_Minutely()
        {
        }
    }

    /// <summary>
    /// BBRの履歴データ
    /// </summary>
    [Serializable]
    public class BBRHistDetailData
    {
        /// <summary>
        /// BBRのタグ名
        /// </summary>
        public string BBRTag;

        /// <summary>
        /// BBRの毎分履歴詳細データリスト
        /// </summary>
        public List<HistDetail_BBR_Minutely> BBRMinuHistDetailList;

        /// <summary>
        /// Creates the empty record list for one BBR tag. BBRTag starts null.
        /// </summary>
        public BBRHistDetailData()
        {
            BBRMinuHistDetailList = new List<HistDetail_BBR_Minutely>();
        }
    };

    /// <summary>
    /// 通信機器毎の詳細履歴
    /// </summary>
    [Serializable]
    public class HistDetail_Dev_Minutely
    {
        /// <summary>
        /// ヒストリ記録時間
        /// </summary>
        public DateTime Time;

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public UInt32 SequenceNo;

        /// <summary>
        /// MNTデバイスロール
        /// </summary>
        public MNTDevRoles DevRole;

        /// <summary>
        /// １系親機器タグ
        /// </summary>
        public string PrimaryRouterTag;

        /// <summary>
        /// ２系親機器タグ
        /// </summary>
        public string SecondaryRouterTag;

        /// <summary>
        /// 通信機器ジョイン状態
        /// </summary>
        public HistoryJoinStatus JoinStatus;

        /// <summary>
        /// 経路情報搬送パケット表示値
        /// </summary>
        public HistoryIBPublishStatus ReadOperStatus;

        /// <summary>
        /// 経路情報搬送パケット状態設定値
        /// </summary>
        public HistoryIBPublishConfig ReadPubConfig;

        /// <summary>
        /// 診断情報搬送パケット状態表示値
        /// </summary>
        public HistoryOBPublishStatus WriteOperStatus;

        /// <summary>
        /// 診断情報搬送パケット状態表示値設定値
        /// </summary>
        public HistoryOBPublishConfig WritePubConfig;

        /// <summary>
        /// １系受信平均バケットエラー率
        /// </summary>
        public Byte PrimaryPER;

        /// <summary>
        /// ２系受信平均バケットエラー率
        /// </summary>
        public Byte SecondaryPER;

        /// <summary>
        /// １系受信感度
        /// </summary>
        public Int16 PrimaryRSSI;

        /// <summary>
        /// ２系受信感度
        /// </summary>
        public Int16 SecondaryRSSI;

        /// <summary>
        /// CCAバックオフカウンタ値
        /// </summary>
        public Byte CCABackoff;

        /// <summary>
        /// Pub受信失敗回数(ワースト)Ch番号
        /// </summary>
        public Byte WorstChNo;

        /// <summary>
        /// Pub受信失敗回数(ワースト)
        /// </summary>
        public UInt32 PubLoss;

        /// <summary>
        /// Pub周期
        /// </summary>
        public Byte Interval;

        /// <summary>
        /// Pub遅延度
        /// </summary>
        public Byte Latency;

        /// <summary>
        /// Minute record for one device. Both parent tags start null and the numeric fields start
        /// at zero. PrimaryPER, SecondaryPER, CCABackoff, WorstChNo, Interval and Latency are
        /// single bytes holding 0 to 255. PrimaryRSSI and SecondaryRSSI are signed 16-bit values,
        /// and PubLoss is an unsigned 32-bit count.
        /// </summary>
        public HistDetail_Dev_Minutely()
        {
        }
    }

    /// <summary>
    /// 通信機器の履歴データ
    /// </summary>
    [Serializable]
    public class DevHistDetailData
    {
        /// <summary>
        /// 通信機器のタグ名
        /// </summary>
        public string DevTag;

        /// <summary>
        /// 通信機器の毎分履歴詳細データリスト
        /// </summary>
        public List<HistDetail_Dev_Minutely> DevMinuHistDetailList;

        /// <summary>
        /// Creates the empty record list for one device tag. DevTag starts null, and the lookups
        /// below compare it case-insensitively.
        /// </summary>
        public DevHistDetailData()
        {
            DevMinuHistDetailList = new List<HistDetail_Dev_Minutely>();
        }
    };
    
    /// <summary>
    /// ネットワークトポロジ機器構成履歴
    /// </summary>
    [Serializable]
    public class HistoryDetailData
    {
        /// <summary>
        /// YF-GWの履歴データリスト
        /// </summary>
        public List<YFGWHistDetailData> YFGWHistDetailList;

        /// <summary>
        /// BBRの履歴データリスト
        /// </summary>
        public List<BBRHistDetailData> BBRHistDetailList;

        /// <summary>
        /// 通信機器の履歴データリスト
        /// </summary>
        public List<DevHistDetailData> DevHistDetailList;


        /// <summary>
        /// Creates the three empty per-kind lists that every method below iterates. If any of them
        /// were null, the first foreach over it would throw NullReferenceException.
        /// </summary>
        public HistoryDetailData()
        {
            YFGWHistDetailList = new List<YFGWHistDetailData>();
            BBRHistDetailList = new List<BBRHistDetailData>();
            DevHistDetailList = new List<DevHistDetailData>();
        }

        /// <summary>
        /// 履歴データ格納時のシーケンス番号の最小値取得
        /// </summary>
        /// <returns>シーケンス番号最小値</returns>
        public UInt32 GetMinSeqNo()
        {
            // Starts at UInt32.MaxValue so the first record read always replaces it. When no
            // record exists in any list, the method returns UInt32.MaxValue, for example when only
            // tag entries with empty record lists are present.
            UInt32 minSeqNo = UInt32.MaxValue;

            // Scans every record of every YF-GW tag, then BBR, then device. The order does not
            // change the result, because only the smallest number is kept. Example: YF-GW records
            // 7 and 4 plus a device record 5 give 4.
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                foreach (HistDetail_YFGW_Minutely mData in yfgwHist.YFGWMinuHistDetailList)
                {
                    if (mData.SequenceNo < minSeqNo)
                        minSeqNo = mData.SequenceNo;
                }
            }

            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                foreach (HistDetail_BBR_Minutely mData in bbrHist.BBRMinuHistDetailList)
                {
                    if (mData.SequenceNo < minSeqNo)
                        minSeqNo = mData.SequenceNo;
                }
            }

            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                foreach (HistDetail_Dev_Minutely mData in devHist.DevMinuHistDetailList)
                {
                    if (mData.SequenceNo < minSeqNo)
                        minSeqNo = mData.SequenceNo;
                }
            }

            return minSeqNo;
        }

        /// <summary>
        /// 履歴データ格納時のシーケンス番号の最大値取得
        /// </summary>
        /// <returns>シーケンス番号最大値</returns>
        public UInt32 GetMaxSeqNo()
        {
            // Starts at 0, so an empty set returns 0. Together with GetMinSeqNo, no records gives
            // min = UInt32.MaxValue and max = 0, and min exceeding max marks that case. A set
            // whose only number is 0 also returns 0 here.
            UInt32 maxSeqNo = 0;

            // Same traversal as GetMinSeqNo, keeping the largest number instead. Example: records
            // 7, 4 and 5 give 7.
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                foreach (HistDetail_YFGW_Minutely mData in yfgwHist.YFGWMinuHistDetailList)
                {
                    if (mData.SequenceNo > maxSeqNo)
                        maxSeqNo = mData.SequenceNo;
                }
            }

            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                foreach (HistDetail_BBR_Minutely mData in bbrHist.BBRMinuHistDetailList)
                {
                    if (mData.SequenceNo > maxSeqNo)
                        maxSeqNo = mData.SequenceNo;
                }
            }

            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                foreach (HistDetail_Dev_Minutely mData in devHist.DevMinuHistDetailList)
                {
                    if (mData.SequenceNo > maxSeqNo)
                        maxSeqNo = mData.SequenceNo;
                }
            }

            return maxSeqNo;
        }

        /// <summary>
        /// 指定シーケンス番号範囲内削除メソッド
        /// </summary>
        /// <param name="minSeqNo">最小シーケンス番号</param>
        /// <param name="maxSeqNo">最大シーケンス番号</param>
        public void DeleteSeqNoInRange(UInt32 minSeqNo, UInt32 maxSeqNo)
        {
            // Removes every record whose SequenceNo lies in the closed range minSeqNo..maxSeqNo,
            // across all tags of all three kinds. Example: range 3..5 removes records 3, 4 and 5
            // and keeps 2 and 6. If minSeqNo is greater than maxSeqNo, no record matches and
            // nothing is removed. Tag entries stay in place even when their record lists become
            // empty.
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                // Matches are gathered first and removed afterwards. Removing from the list inside
                // its own foreach would make the enumerator throw InvalidOperationException.
                List<HistDetail_YFGW_Minutely> delList = new List<HistDetail_YFGW_Minutely>();
                foreach (HistDetail_YFGW_Minutely mData in yfgwHist.YFGWMinuHistDetailList)
                {
                    if ((mData.SequenceNo >= minSeqNo) &&
                        (mData.SequenceNo <= maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_YFGW_Minutely mData in delList)
                {
                    // List.Remove takes out the first element equal to mData. The minute classes
                    // here do not override Equals, so equality means the same object, which is the
                    // exact record collected above.
                    yfgwHist.YFGWMinuHistDetailList.Remove(mData);
                }
            }

            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                // Same collect-then-remove step for each BBR tag's records.
                List<HistDetail_BBR_Minutely> delList = new List<HistDetail_BBR_Minutely>();
                foreach (HistDetail_BBR_Minutely mData in bbrHist.BBRMinuHistDetailList)
                {
                    if ((mData.SequenceNo >= minSeqNo) &&
                        (mData.SequenceNo <= maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_BBR_Minutely mData in delList)
                {
                    bbrHist.BBRMinuHistDetailList.Remove(mData);
                }
            }

            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                // Same collect-then-remove step for each device tag's records.
                List<HistDetail_Dev_Minutely> delList = new List<HistDetail_Dev_Minutely>();
                foreach (HistDetail_Dev_Minutely mData in devHist.DevMinuHistDetailList)
                {
                    if ((mData.SequenceNo >= minSeqNo) &&
                        (mData.SequenceNo <= maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_Dev_Minutely mData in delList)
                {
                    devHist.DevMinuHistDetailList.Remove(mData);
                }
            }
        }

        /// <summary>
        /// 指定シーケンス番号範囲外削除メソッド
        /// </summary>
        /// <param name="minSeqNo">最小シーケンス番号</param>
        /// <param name="maxSeqNo">最大シーケンス番号</param>
        public void DeleteSeqNoOutOfRange(UInt32 minSeqNo, UInt32 maxSeqNo)
        {
            // Keeps only records whose SequenceNo is in the closed range minSeqNo..maxSeqNo and
            // removes the rest, leaving the tag entries themselves. Example: range 3..5 applied to
            // records 1, 4 and 8 leaves only 4. If minSeqNo is greater than maxSeqNo, every record
            // fails one of the two tests, so all records are removed.
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                // Matches are collected before removal for the same reason as in
                // DeleteSeqNoInRange: the list cannot change while foreach walks it.
                List<HistDetail_YFGW_Minutely> delList = new List<HistDetail_YFGW_Minutely>();
                foreach (HistDetail_YFGW_Minutely mData in yfgwHist.YFGWMinuHistDetailList)
                {
                    if ((mData.SequenceNo < minSeqNo) ||
                        (mData.SequenceNo > maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_YFGW_Minutely mData in delList)
                {
                    yfgwHist.YFGWMinuHistDetailList.Remove(mData);
                }
            }

            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                // Same out-of-range collection and removal for each BBR tag.
                List<HistDetail_BBR_Minutely> delList = new List<HistDetail_BBR_Minutely>();
                foreach (HistDetail_BBR_Minutely mData in bbrHist.BBRMinuHistDetailList)
                {
                    if ((mData.SequenceNo < minSeqNo) ||
                        (mData.SequenceNo > maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_BBR_Minutely mData in delList)
                {
                    bbrHist.BBRMinuHistDetailList.Remove(mData);
                }
            }

            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                // Same out-of-range collection and removal for each device tag.
                List<HistDetail_Dev_Minutely> delList = new List<HistDetail_Dev_Minutely>();
                foreach (HistDetail_Dev_Minutely mData in devHist.DevMinuHistDetailList)
                {
                    if ((mData.SequenceNo < minSeqNo) ||
                        (mData.SequenceNo > maxSeqNo))
                    {
                        delList.Add(mData);
                    }
                }
                foreach (HistDetail_Dev_Minutely mData in delList)
                {
                    devHist.DevMinuHistDetailList.Remove(mData);
                }
            }
        }

        /// <summary>
        /// YF-GWタグ指定履歴データ検索メソッド
        /// </summary>
        /// <param name="tagName">タグ名</param>
        /// <returns>指定タグYF-GW履歴データ</returns>
        public YFGWHistDetailData FindYFGWHistData(string tagName)
        {
            // Returns the first YF-GW entry whose tag equals tagName, ignoring case under the
            // current culture, or null if none does. string.Compare treats two nulls as equal, so
            // a null tagName matches an entry whose tag was never set.
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                if (string.Compare(yfgwHist.YFGWTag, tagName, true) == 0)
                    return yfgwHist;
            }
            return null;
        }

        /// <summary>
        /// BBRタグ指定履歴データ検索メソッド
        /// </summary>
        /// <param name="tagName">タグ名</param>
        /// <returns>指定タグBBR履歴データ</returns>
        public BBRHistDetailData FindBBRHistData(string tagName)
        {
            // Same first-match, case-insensitive lookup over the BBR entries, returning null when
            // no tag matches.
            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                if (string.Compare(bbrHist.BBRTag, tagName, true) == 0)
                    return bbrHist;
            }
            return null;
        }

        /// <summary>
        /// 通信機器の履歴データ検索メソッド
        /// </summary>
        /// <param name="tagName">機器タグ名</param>
        /// <returns>指定機器の通信機器履歴データ</returns>
        public DevHistDetailData FindDevHistData(string tagName)
        {
            // Same first-match, case-insensitive lookup over the device entries, returning null
            // when no tag matches.
            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                if (string.Compare(devHist.DevTag, tagName, true) == 0)
                    return devHist;
            }
            return null;
        }

        /// <summary>
        /// YF-GW毎分データ検索メソッド
        /// </summary>
        /// <param name="tagName">タグ名</param>
        /// <param name="sequenceNo">シーケンス番号</param>
        /// <returns>指定タグYF-GW毎分詳細データ</returns>
        public HistDetail_YFGW_Minutely FindYFGWMinutelyData(string tagName, UInt32 sequenceNo)
        {
            // Stays null unless a record is found. A null result therefore covers both an unknown
            // tag and a known tag with no record of that sequence number.
            HistDetail_YFGW_Minutely minData = null;

            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                // Only the first entry whose tag matches is searched. The break after the inner
                // loop ends the scan even when that entry has no record with the number, so later
                // entries with the same tag are never examined.
                if (string.Compare(yfgwHist.YFGWTag, tagName, true) == 0)
                {
                    foreach (HistDetail_YFGW_Minutely mData in yfgwHist.YFGWMinuHistDetailList)
                    {
                        if (mData.SequenceNo == sequenceNo)
                        {
                            minData = mData;
                            // Stops at the first record with the number, so if a list holds
                            // duplicates the earlier one is returned.
                            break;
                        }
                    }
                    break;
                }
            }
            return minData;
        }

        /// <summary>
        /// BBR毎分データ検索メソッド
        /// </summary>
        /// <param name="tagName">タグ名</param>
        /// <param name="sequenceNo">シーケンス番号</param>
        /// <returns>指定タグBBR毎分詳細データ</returns>
        public HistDetail_BBR_Minutely FindBBRMinutelyData(string tagName, UInt32 sequenceNo)
        {
            HistDetail_BBR_Minutely minData = null;

            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                // Same rule as the YF-GW search: only the first BBR entry with a matching tag is
                // searched for the number.
                if (string.Compare(bbrHist.BBRTag, tagName, true) == 0)
                {
                    foreach (HistDetail_BBR_Minutely mData in bbrHist.BBRMinuHistDetailList)
                    {
                        if (mData.SequenceNo == sequenceNo)
                        {
                            minData = mData;
                            break;
                        }
                    }
                    break;
                }
            }
            return minData;
        }

        /// <summary>
        /// 通信機器毎分データ検索メソッド
        /// </summary>
        /// <param name="tagName">機器タグ名</param>
        /// <param name="sequenceNo">シーケンス番号</param>
        /// <returns>指定機器の通信機器履歴詳細データ</returns>
        public HistDetail_Dev_Minutely FindDevMinutelyData(string tagName, UInt32 sequenceNo)
        {
            HistDetail_Dev_Minutely minData = null;

            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                // Same rule as the YF-GW search: only the first device entry with a matching tag
                // is searched for the number.
                if (string.Compare(devHist.DevTag, tagName, true) == 0)
                {
                    foreach (HistDetail_Dev_Minutely mData in devHist.DevMinuHistDetailList)
                    {
                        if (mData.SequenceNo == sequenceNo)
                        {
                            minData = mData;
                            break;
                        }
                    }
                    break;
                }
            }
            return minData;
        }

        /// <summary>
        /// Sorts each YF-GW tag's records in place by ascending SequenceNo. It compares position i
        /// with every later position j and swaps when the earlier number is larger, which takes
        /// O(n²) comparisons per list. Example: 3, 1, 2 becomes 1, 3, 2 at i=0 and then 1, 2, 3 at
        /// i=1. Equal numbers are never swapped directly, but other swaps can change their relative
        /// order: 2a, 2b, 1 becomes 1, 2b, 2a.
        /// </summary>
        public void SortYFGWMinutelyData()
        {
            foreach (YFGWHistDetailData yfgwHist in YFGWHistDetailList)
            {
                List<HistDetail_YFGW_Minutely> datas = yfgwHist.YFGWMinuHistDetailList;
                for (int i = 0; i < datas.Count; i++)
                {
                    for (int j = i + 1; j < datas.Count; j++)
                    {
                        // After the inner loop for a given i finishes, position i holds the
                        // smallest number among positions i to the end.
                        if (datas[i].SequenceNo > datas[j].SequenceNo)
                        {
                            HistDetail_YFGW_Minutely metrical = datas[i];
                            datas[i] = datas[j];
                            datas[j] = metrical;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same in-place ascending exchange sort, applied separately to each BBR tag's record list.
        /// </summary>
        public void SortBBRMinutelyData()
        {
            foreach (BBRHistDetailData bbrHist in BBRHistDetailList)
            {
                List<HistDetail_BBR_Minutely> datas = bbrHist.BBRMinuHistDetailList;
                for (int i = 0; i < datas.Count; i++)
                {
                    for (int j = i + 1; j < datas.Count; j++)
                    {
                        if (datas[i].SequenceNo > datas[j].SequenceNo)
                        {
                            HistDetail_BBR_Minutely metrical = datas[i];
                            datas[i] = datas[j];
                            datas[j] = metrical;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same in-place ascending exchange sort, applied separately to each device tag's record
        /// list.
        /// </summary>
        public void SortDevMinutelyData()
        {
            foreach (DevHistDetailData devHist in DevHistDetailList)
            {
                List<HistDetail_Dev_Minutely> datas = devHist.DevMinuHistDetailList;
                for (int i = 0; i < datas.Count; i++)
                {
                    for (int j = i + 1; j < datas.Count; j++)
                    {
                        if (datas[i].SequenceNo > datas[j].SequenceNo)
                        {
                            HistDetail_Dev_Minutely metrical = datas[i];
                            datas[i] = datas[j];
                            datas[j] = metrical;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// クリアメソッド
        /// </summary>
        public void Clear()
        {
            // Drops every tag entry of all three kinds, after which IsEmpty returns true. The
            // per-tag record lists are not cleared, so an entry still referenced elsewhere keeps
            // its records.
            YFGWHistDetailList.Clear();
            BBRHistDetailList.Clear();
            DevHistDetailList.Clear();
        }

        /// <summary>
        /// 空判定メソッド
        /// </summary>
        /// <returns>有無</returns>
        public bool IsEmpty()
        {
            // Looks only at the three tag lists, so an entry whose record list is empty still
            // counts as content. After a range deletion removes every record, this can still
            // return false.
            if ((YFGWHistDetailList.Count == 0) &&
                (BBRHistDetailList.Count == 0) &&
                (DevHistDetailList.Count == 0))
            {
                return true;
            }
            return false;
        }
    }
}
