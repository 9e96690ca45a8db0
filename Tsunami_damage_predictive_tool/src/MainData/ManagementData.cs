/*
 * Holds the tool's tank and tsunami inputs and calculated results as a keyed table of item
 * objects, and moves them between the UI, XML save files and a plain-text solver exchange file.
 * Each Namekey maps to one item created in init; callers read and write through the indexer,
 * GetText, GetValue or SetText, and WinForms controls subscribe to item change events through the
 * listener helpers. Status tracks whether only inputs (0) or also results (1) are present, and
 * ChangeFlag records edits since the last save, load or result import. A calculation round trip
 * goes CreateSolverFile, then an external run, then AddData to pull the nine result lines back in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Tsunami_damage_predictive_tool.MainData.Item;
using Tsunami_damage_predictive_tool.FileTool;
using System.IO;

namespace Tsunami_damage_predictive_tool.MainData
{
    /// <summary>
    /// Implements SaveRead and ManagementData_; CreateSolverFile reads its own values through the
    /// ManagementData_ reference, and Clone returns that interface type.
    /// </summary>
    public class ManagementData : SaveRead, ManagementData_
    {
        /// <summary>
        /// 管理用キークラス
        /// </summary>
        public enum Namekey
        {
            /// <summary>
            /// Declaration order matters: Clear, ReadFromString, IsError and Clone walk
            /// Enum.GetValues, which yields members in ascending value order, so IsError lists its
            /// messages in this order. Members from Fr onward are the result fields that
            /// GetNeedType ranks as 1.
            /// </summary>
            Version,
            NewInput,
            ReferenceFile,
            SavePath,
            FireFightingHeadquartersName,
            PlaceOfBusinessName,
            TankNumber,
            PermissionCapacity,
            TankInsideDiameter,
            TankPrudenceInput,
            TankPrudence,
            TankUnKnown,
            TheRealLiquiorRatioPileOfAContent,
            QuantiryToBeStored,
            TsunamiFlood,
            TsunamiFlowVelocity,
            AccelerationDueToGravity,
            SeaWaterSpecificGravity,
            CoefficientOfFriction,
            Fr,
            TankLevel,
            TankPerpendicular,
            TsunamiHorizontalForce,
            FloatingSafetyRatio,
            TunamiPerpendicularPower,
            SlideSafetyRatio,
            LevelResistance,
            PerpendicularLoad
        }
        /// <summary>
        /// 管理情報クラス
        /// </summary>
        private Dictionary<Namekey, Item.Item> member = new Dictionary<Namekey, Item.Item>();

        /// <summary>
        /// 入力状態　0:入力項目の入力前　1:計算結果の表示のみ　-1:入力項目の変更に伴い　要再計算
        /// </summary>
        public int Status { get; set; }
        /// <summary>
        /// 新規作成以降に変更がありましたか？
        /// </summary>
        public bool ChangeFlag { get; private set; }

        /// <summary>
        /// 指定のキーの値を取得・設定します。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public object this[Namekey key]
        {
            // Throws KeyNotFoundException only for a value outside the declared members, since
            // init registers an item for every one of the 28 keys.
            get { return member[key].Value; }
            // The value is stored as its ToString() text, so a null value throws here; unlike
            // SetText, this setter leaves ChangeFlag untouched.
            set { member[key].Text = value.ToString(); }
        }

        /// <summary>
        /// 既定のコンストラクタです。
        /// </summary>
        public ManagementData()
        {
            // Every constructor must call init first, because all later code indexes member
            // directly and would fail on an unregistered key.
            init();
        }

        /// <summary>
        /// ここからの登録はシリアライザのために必須です。
        /// </summary>
        /// <param name="md"></param>
        public ManagementData(MainData md)
        {
            init();
            member[Namekey.Version].Text = (md.Version == null) ? "1.0.0.0" : md.Version.ToString();

            // Gravity, specific gravity, friction coefficient, NewInput, ReferenceFile and
            // SavePath are not copied from md, so they keep whatever init gave them.
            member[Namekey.FireFightingHeadquartersName].Text = md.FireFightingHeadquartersName;
            member[Namekey.PlaceOfBusinessName].Text = md.PlaceOfBusinessName;
            member[Namekey.TankNumber].Text = md.TankNumber;
            member[Namekey.PermissionCapacity].Text = md.PermissionCapacity;
            member[Namekey.TankInsideDiameter].Text = md.TankInsideDiameter;

            member[Namekey.TankPrudenceInput].Text = md.TankPrudenceInput.ToString();
            member[Namekey.TankPrudence].Text = md.TankPrudence;
            member[Namekey.TankUnKnown].Text = md.TankUnKnown.ToString();

            member[Namekey.TheRealLiquiorRatioPileOfAContent].Text = md.TheRealLiquiorRatioPileOfAContent;
            member[Namekey.QuantiryToBeStored].Text = md.QuantiryToBeStored;
            member[Namekey.TsunamiFlood].Text = md.TsunamiFlood;
            member[Namekey.TsunamiFlowVelocity].Text = md.TsunamiFlowVelocity;

            member[Namekey.Fr].Text = md.Fr;
            member[Namekey.TankLevel].Text = md.TankLevel;
            member[Namekey.TankPerpendicular].Text = md.TankPerpendicular;
            member[Namekey.TsunamiHorizontalForce].Text = md.TsunamiHorizontalForce;
            member[Namekey.FloatingSafetyRatio].Text = md.FloatingSafetyRatio;
            member[Namekey.TunamiPerpendicularPower].Text = md.TunamiPerpendicularPower;
            member[Namekey.SlideSafetyRatio].Text = md.SlideSafetyRatio;
            member[Namekey.LevelResistance].Text = md.LevelResistance;
            member[Namekey.PerpendicularLoad].Text = md.PerpendicularLoad;
        }

        /// <summary>
        /// 既定のデータの登録メソッド
        /// </summary>
        private void init()
        {
            // Registers one item per Namekey through Dictionary.Add, which throws on a duplicate
            // key, so init must run only once per instance. Only Version is given starting text
            // here, taken from Program.version.
            this.Add(Namekey.Version, new Item.Vers<Version>(), Program.version.ToString());

            this.Add(Namekey.NewInput, new DEF<bool>()); //true/false
            this.Add(Namekey.ReferenceFile, new DEF<bool>()); //true/false

            this.Add(Namekey.SavePath, new DEF<string>());
            this.Add(Namekey.FireFightingHeadquartersName, new FFHN());
            this.Add(Namekey.PlaceOfBusinessName, new POBN());
            this.Add(Namekey.TankNumber, new TN());
            this.Add(Namekey.PermissionCapacity, new PC());
            this.Add(Namekey.TankInsideDiameter, new TID<double>());
            this.Add(Namekey.TankPrudenceInput, new TPI<bool>());
            this.Add(Namekey.TankPrudence, new TP());
            this.Add(Namekey.TankUnKnown, new TUK());
            this.Add(Namekey.TheRealLiquiorRatioPileOfAContent, new TRLRPOC());
            this.Add(Namekey.QuantiryToBeStored, new QTBS());
            this.Add(Namekey.TsunamiFlood, new TF());
            this.Add(Namekey.TsunamiFlowVelocity, new TFV());
            this.Add(Namekey.AccelerationDueToGravity, new ADTG());
            this.Add(Namekey.SeaWaterSpecificGravity, new SWSG());
            this.Add(Namekey.CoefficientOfFriction, new COF());

            // The generic Temple items differ from one another only by the caption passed in,
            // which GetCaption later returns.
            this.Add(Namekey.Fr, new Temple<string>("フルード数"));
            this.Add(Namekey.TankLevel, new Temple<string>("タンク水平波力に係る浸水深係数"));
            this.Add(Namekey.TankPerpendicular, new Temple<string>("タンク鉛直波力に係る浸水深係数"));
            this.Add(Namekey.TsunamiHorizontalForce, new THF());
            this.Add(Namekey.FloatingSafetyRatio, new FSR());
            this.Add(Namekey.TunamiPerpendicularPower, new TPP());
            this.Add(Namekey.SlideSafetyRatio, new SSR());
            this.Add(Namekey.LevelResistance, new Temple<string>("水平抵抗力"));
            this.Add(Namekey.PerpendicularLoad, new Temple<string>("鉛直荷重"));
        }

        /// <summary>
        /// 登録を行う
        /// </summary>
        /// <param name="nk"></param>
        /// <param name="item"></param>
        private void Add(Namekey nk, Item.Item item)
        {
            // The back-reference lets each item reach this container; it is assigned before the
            // item is stored.
            item.ManagementData = this;
            member.Add(nk, item);
        }

        /// <summary>
        /// 中身に値を持つ登録を行う
        /// </summary>
        /// <param name="nk"></param>
        /// <param name="item"></param>
        /// <param name="value"></param>
        private void Add(Namekey nk, Item.Item item, string value)
        {
            // Here the back-reference is assigned before Text, so the item already knows its
            // container when its first text is set.
            item.ManagementData = this;
            item.Text = value;
            member.Add(nk, item);
        }


        /// <summary>
        /// 指定のタグに必要とされる ステータスタイプを返します。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public int GetNeedType(Namekey key)
        {
            // Ranks each key by the Status it needs: 0 for inputs and bookkeeping, 1 for
            // calculated results. ReadFromString and Clone raise Status to the highest rank among
            // non-empty keys, and IsError checks only keys whose rank does not exceed Status.
            switch (key)
            {
                case Namekey.Version: return 0;
                case Namekey.NewInput: return 0;
                case Namekey.ReferenceFile: return 0;
                case Namekey.SavePath: return 0;
                case Namekey.FireFightingHeadquartersName: return 0;
                case Namekey.PlaceOfBusinessName: return 0;
                case Namekey.TankNumber: return 0;
                case Namekey.PermissionCapacity: return 0;
                case Namekey.TankInsideDiameter: return 0;
                case Namekey.TankPrudenceInput: return 0;
                case Namekey.TankPrudence: return 0;
                case Namekey.TankUnKnown: return 0;
                case Namekey.TheRealLiquiorRatioPileOfAContent: return 0;
                case Namekey.QuantiryToBeStored: return 0;
                case Namekey.TsunamiFlood: return 0;
                case Namekey.TsunamiFlowVelocity: return 0;
                case Namekey.AccelerationDueToGravity: return 0;
                case Namekey.SeaWaterSpecificGravity: return 0;
                case Namekey.CoefficientOfFriction: return 0;
                case Namekey.Fr: return 1;
                case Namekey.TankLevel: return 1;
                case Namekey.TankPerpendicular: return 1;
                case Namekey.TsunamiHorizontalForce: return 1;
                case Namekey.FloatingSafetyRatio: return 1;
                case Namekey.TunamiPerpendicularPower: return 1;
                case Namekey.SlideSafetyRatio: return 1;
                case Namekey.LevelResistance: return 1;
                case Namekey.PerpendicularLoad: return 1;
            }
            // Reached only for a value outside the declared members.
            return -1;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Only the items are cleared; Status and ChangeFlag are left as they are.
            foreach (Namekey key in Enum.GetValues(typeof(Namekey)))
            {
                Item.Item item;
                if (member.TryGetValue(key, out item))
                {
                    item.Clear();
                }
            }
        }

        /// <summary>
        /// 現在のデータをファイルに保存します。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public ErrorMessage Save(string path)
        {
            // Returns null on success; any exception while opening or writing becomes a generic
            // save-failure message and the exception itself is discarded.
            ErrorMessage error = null;
            StreamWriter sw = null;
            try
            {
                // Files are written and read as Shift-JIS. The same encoding is used in Read and
                // CreateSolverFile, and it must stay the same across all three.
                sw = new StreamWriter(path, false, Encoding.GetEncoding("shift-jis")); //Shift-JIS
                sw.Write(SaveToString());
                // Cleared only after the whole text is written, so a failed save leaves the
                // document marked as changed.
                this.ChangeFlag = false;
            }
            catch
            {
                error = new ErrorMessage(ErrorMessage.MType.Error, "保存に失敗しました。");
            }
            // The writer is closed after the catch so it is released on both the success and
            // failure paths; a failed constructor leaves sw null and nothing to close.
            if (sw != null)
            {
                sw.Close();
            }
            return error;
        }

        /// <summary>
        /// 現在のデータを保存用の文字列に変換します。
        /// </summary>
        /// <returns></returns>
        public string SaveToString()
        {
            // Builds a MainData snapshot for XmlSerializerTool; the same type is read back in
            // ReadFromString through the MainData constructor overload.
            MainData md = new MainData(); //保存用データ
            // The cast assumes the Version item's Value is a System.Version, as set up by the
            // Vers<Version> item in init.
            md.Version = (Version)member[Namekey.Version].Value;

            md.FireFightingHeadquartersName = member[Namekey.FireFightingHeadquartersName].Text;
            md.PlaceOfBusinessName = member[Namekey.PlaceOfBusinessName].Text;
            md.TankNumber = member[Namekey.TankNumber].Text;
            md.PermissionCapacity = member[Namekey.PermissionCapacity].Text;
            md.TankInsideDiameter = member[Namekey.TankInsideDiameter].Text;

            // These two flags are stored as booleans, while the remaining fields other than
            // Version are stored as their text.
            md.TankPrudenceInput = (bool)member[Namekey.TankPrudenceInput].Value;
            md.TankPrudence = member[Namekey.TankPrudence].Text;
            md.TankUnKnown = (bool)member[Namekey.TankUnKnown].Value;

            md.TheRealLiquiorRatioPileOfAContent = member[Namekey.TheRealLiquiorRatioPileOfAContent].Text;
            md.QuantiryToBeStored = member[Namekey.QuantiryToBeStored].Text;
            md.TsunamiFlood = member[Namekey.TsunamiFlood].Text;
            md.TsunamiFlowVelocity = member[Namekey.TsunamiFlowVelocity].Text;

            // Result fields are saved only when nothing has changed since the last save, load or
            // result import; after an edit that has not been recalculated, the file carries the
            // inputs alone and a later load sets Status to 0.
            if (!ChangeFlag)
            {
                md.Fr = member[Namekey.Fr].Text;
                md.TankLevel = member[Namekey.TankLevel].Text;
                md.TankPerpendicular = member[Namekey.TankPerpendicular].Text;
                md.TsunamiHorizontalForce = member[Namekey.TsunamiHorizontalForce].Text;
                md.FloatingSafetyRatio = member[Namekey.FloatingSafetyRatio].Text;
                md.TunamiPerpendicularPower = member[Namekey.TunamiPerpendicularPower].Text;
                md.SlideSafetyRatio = member[Namekey.SlideSafetyRatio].Text;
                md.LevelResistance = member[Namekey.LevelResistance].Text;
                md.PerpendicularLoad = member[Namekey.PerpendicularLoad].Text;
            }

            // Gravity, specific gravity, friction coefficient, NewInput, ReferenceFile and
            // SavePath are not placed in the snapshot, so a reload gives them the defaults from
            // init.
            return XmlSerializerTool.xmlSerialize(md);
        }

        /// <summary>
        /// パスで指定されたファイルを読み込みます。
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public ErrorMessage Read(string path)
        {
            ErrorMessage error = null;
            // Three failure cases give distinct messages: a missing file, text that ReadFromString
            // rejects, and an exception while opening or reading.
            if (File.Exists(path))
            {
                try
                {
                    StreamReader sr = new StreamReader(path, Encoding.GetEncoding("shift-jis")); //Shift-JIS
                    // ReadFromString catches its own exceptions and returns false, so a malformed
                    // XML body reaches the first message rather than the catch below.
                    if (!ReadFromString(sr.ReadToEnd()))
                    {
                        error = new ErrorMessage(ErrorMessage.MType.Error, "読み込みに失敗しました。");
                    }
                    sr.Close();
                }
                catch
                {
                    // Reached for exceptions from opening or reading the stream itself, such as an
                    // access error.
                    error = new ErrorMessage(ErrorMessage.MType.Error, "ファイル形式が間違っています。\u3000読み込みに失敗しました。");
                }
            }
            else
            {
                error = new ErrorMessage(ErrorMessage.MType.Error, "ファイルが見つかりませんでした。");
            }
            return error;
        }

        /// <summary>
        /// 保存用の文字列からデータを読み込みます。
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        public bool ReadFromString(string st)
        {
            try
            {
                // Deserializes into a temporary ManagementData first, so a parse failure throws
                // before any field of this instance is touched and the method returns false with
                // the current data intact.
                MainData md = XmlSerializerTool.xmlDeserialize<MainData>(st);
                // Copying text into this instance's existing items, rather than replacing the
                // dictionary, keeps any change listeners already attached to them.
                ManagementData mt = new ManagementData(md);

                // Status is recomputed from scratch: for example, a file with inputs only ends at
                // 0, while one whose Fr text is non-empty ends at 1.
                Status = 0;

                foreach (Namekey key in Enum.GetValues(typeof(Namekey)))
                {
                    Item.Item i;
                    if (mt.member.TryGetValue(key, out i))
                    {
                        // Every key's text is overwritten, so values from the previous document do
                        // not survive a load; keys the file does not carry, such as SavePath, take
                        // the defaults from init.
                        member[key].Text = i.Text;
                        if (i.Text != null && !i.Text.Equals(string.Empty))
                        {
                            if (Status < GetNeedType(key))
                                Status = GetNeedType(key);
                        }
                    }
                }

                //初期化
                ChangeFlag = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #region OUTPUT
        /// <summary>
        /// 指定のキーの出力見出し名称を返します。
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetCaption(Namekey key)
        {
            // Returns the item's caption; for the Temple items this is the string given in init.
            return member[key].Caption;
        }

        /// <summary>
        /// 指定のキーのテキストを取得します。
        /// </summary>
        /// <returns></returns>
        public string GetText(Namekey key)
        {
            return member[key].Text;
        }

        /// <summary>
        /// 指定のキーの値を取得します。
        /// </summary>
        /// <returns></returns>
        public object GetValue(Namekey key)
        {
            return member[key].Value;
        }

        /// <summary>
        /// テキストの整合性をチェックする。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public ErrorMessage CheckText(Namekey key, string str, bool level)
        {
            // Validates a candidate string against the item's own rules without storing it; level
            // is passed through unchanged to the item.
            return member[key].Check(str, level);
        }

        /// <summary>
        /// テキストの整合性をチェックしつつ入力する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public ErrorMessage SetText(Namekey key, string str)
        {
            // Only a real change marks the document as edited, and SavePath never does, so
            // choosing a new save location alone does not make the data count as unsaved.
            if (member[key].Text != str && !Equals(key, Namekey.SavePath))
            {
                this.ChangeFlag = true;
            }

            member[key].Text = str;

            // Returns the item's error state after the new text is assigned, so the caller sees
            // validation of the stored value; Status is not changed here.
            return member[key].IsError;
        }

        /// <summary>
        /// Errorからくるメッセージを作成する。
        /// </summary>
        /// <returns></returns>
        public ErrorMessage IsError()
        {
            StringBuilder sb = new StringBuilder();
            // Collects error-level messages from every key that is allowed at the current Status
            // and whose item reports Effective(); lower message types are skipped.
            foreach (Namekey key in Enum.GetValues(typeof(Namekey)))
            {
                // With Status 0 only input keys (rank 0) are checked; with Status 1 the result
                // keys are checked too; with -1 no key passes this test.
                if (GetNeedType(key) <= Status && member[key].Effective())
                {
                    ErrorMessage em = member[key].IsError;
                    if (em != null && em.mtype == ErrorMessage.MType.Error)
                    {
                        sb.AppendLine(em.message);
                    }
                }
            }
            // Returns null when no message was collected, otherwise one Error whose text holds
            // each message on its own line.
            return sb.Length == 0 ? null : new ErrorMessage(ErrorMessage.MType.Error, sb.ToString());
        }
        #endregion

        /// <summary>
        /// 計算結果を取り込む
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public ErrorMessage AddData(string str)
        {
            ErrorMessage error = null;
            StreamReader sr = null;

            try
            {
                // The result file is opened with the StreamReader default encoding.
                sr = new StreamReader(str);
                // Skips the first 13 lines, the same count as the input lines CreateSolverFile
                // writes when one of the tank capacity branches applies; the nine results then
                // follow in the same order CreateSolverFile uses for outType 1.
                for (int i = 0; i < 13; i++)
                {
                    sr.ReadLine();
                }
                
                // ReadLine returns null at end of file, so a short result file throws here. That
                // exception, like a missing file, is caught below and reported as a retrieval
                // failure.
                SetText(Namekey.Fr, sr.ReadLine().Trim());
                SetText(Namekey.TankLevel, sr.ReadLine().Trim());
                SetText(Namekey.TankPerpendicular, sr.ReadLine().Trim());
                SetText(Namekey.TsunamiHorizontalForce, sr.ReadLine().Trim());
                SetText(Namekey.TunamiPerpendicularPower, sr.ReadLine().Trim());
                SetText(Namekey.FloatingSafetyRatio, sr.ReadLine().Trim());
                SetText(Namekey.SlideSafetyRatio, sr.ReadLine().Trim());
                SetText(Namekey.LevelResistance, sr.ReadLine().Trim());
                SetText(Namekey.PerpendicularLoad, sr.ReadLine().Trim());

                // Status 1 means results are shown. It is set only when all nine lines were read,
                // and only then is ChangeFlag cleared below.
                Status = 1;
            }
            catch
            {
                error = new ErrorMessage(ErrorMessage.MType.Error, "大変申し訳ありません。\u3000情報の取得に失敗しました。");
            }

            if (sr != null)
            {
                sr.Close();
            }

            // Each SetText above sets ChangeFlag for a changed value, so it is cleared here only
            // on success; after a failure, results read before the error stay stored and the flag
            // stays set.
            if (error == null) ChangeFlag = false;
            return error;
        }

        /// <summary>
        /// 値の変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        public void ValueAddListener(Namekey key, object obj)
        {
            // Dispatches on the runtime type; an object that is neither a RadioButton nor a
            // TextBox is ignored without error.
            if (obj is RadioButton)
            {
                ValueAddListener(key, (RadioButton)obj);
            }
            else if (obj is TextBox)
            {
                ValueAddListener(key, (TextBox)obj);
            }
        }

        /// <summary>
        /// 値の変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        public void ValueAddListener(Namekey key, RadioButton obj)
        {
            // Each call adds another handler to the item's event, so registering the same control
            // twice makes it receive every change twice.
            RadioButtonListener rbl = new RadioButtonListener(obj);
            member[key].ChangedValue += new Item.Item.ChangedValue_(rbl.ChangedValue);
        }

        /// <summary>
        /// 値の変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        public void ValueAddListener(Namekey key, TextBox obj)
        {
            TextBoxListener tbl = new TextBoxListener(obj);
            member[key].ChangedValue += new Item.Item.ChangedValue_(tbl.ChangedValue);
        }

        /// <summary>
        /// 値の変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="listener"></param>
        public void ValueAddListener(Namekey key, Item.Item.ChangedValue_ listener)
        {
            // Lets callers attach any handler with the ChangedValue_ signature directly, without a
            // wrapper.
            member[key].ChangedValue += listener;
        }

        /// <summary>
        /// テキストの変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        public void TextAddListener(Namekey key, object obj)
        {
            // Only TextBox controls are supported for text changes; other types are ignored.
            if (obj is TextBox)
            {
                TextAddListener(key, (TextBox)obj);
            }
        }

        /// <summary>
        /// テキストの変更リスナーを追加する。
        /// </summary>
        /// <param name="key"></param>
        /// <param name="obj"></param>
        public void TextAddListener(Namekey key, TextBox obj)
        {
            TextBoxListener tbl = new TextBoxListener(obj);
            // Text changes reuse TextBoxListener.ChangedValue, which works because ChangedText_
            // accepts a method with the same parameters.
            member[key].ChangedText += new Item.Item.ChangedText_(tbl.ChangedValue);
        }
        
        /// <summary>
        /// サーバ用ファイル作成メソッド
        /// </summary>
        /// <param name="path"></param>
        /// <param name="outType"></param>
        /// <returns></returns>
        public ErrorMessage CreateSolverFile(string path, int outType)
        {
            // Values are read through the ManagementData_ interface, so GetValue returns each
            // item's typed value rather than its text, and WriteLine writes that value's ToString
            // form.
            ManagementData_ mm = this;


            StreamWriter fileWriter = null;

            try
            {
                // Values are written one per line in a fixed order that AddData relies on when it
                // skips the input block.
                fileWriter = new StreamWriter(path, false, Encoding.GetEncoding("shift-jis"));

                //消防本部の名称
                object headQuarters = mm.GetValue(ManagementData.Namekey.FireFightingHeadquartersName);
                // An empty name is written as a full-width space so the line is never blank.
                if (Equals(string.Empty, headQuarters))　headQuarters = "　"; //泣き別れが発生するため
                fileWriter.WriteLine(headQuarters);

                //危険物の製造所等の名称
                object placeOfBusiness = mm.GetValue(ManagementData.Namekey.PlaceOfBusinessName);
                if (Equals(string.Empty, placeOfBusiness))　placeOfBusiness = "　";
                fileWriter.WriteLine(placeOfBusiness);

                //タンク番号
                object tankNumber = mm.GetValue(ManagementData.Namekey.TankNumber);
                // Tank number and capacity are written as they are, with no substitute for empty
                // values.
                fileWriter.WriteLine(tankNumber);

                //貯蔵しとぅう又は取扱液の類ごとの最大数量
                object permissionCapacity = mm.GetValue(ManagementData.Namekey.PermissionCapacity);
                fileWriter.WriteLine(permissionCapacity);

                object tankDiameter = mm.GetValue(ManagementData.Namekey.TankInsideDiameter);
                //[タンクの内径]
                fileWriter.WriteLine(tankDiameter);

                //タンクの最大貯蔵量
                object capacityType = mm.GetValue(ManagementData.Namekey.TankPrudenceInput);
                object tankValue = mm.GetValue(ManagementData.Namekey.TankPrudence);
                object unknownType = mm.GetValue(ManagementData.Namekey.TankUnKnown);

                // The stored amount line comes from one of two sources: the typed value when
                // TankPrudenceInput is true, or an estimate from the inner diameter when
                // TankUnKnown is true; TankPrudenceInput wins if both are set.
                if (Equals(true, capacityType))
                {
                    fileWriter.WriteLine(tankValue);
                }
                else if (Equals(true, unknownType))
                {
                    // The cast requires the diameter's value to be a boxed double; anything else
                    // throws and is reported by the catch below. For a diameter of 10 the line is
                    // 1.40 × 10 × 10 + 52 × 10 = 140 + 520 = 660.
                    double tankValueUnknown = (double)tankDiameter;
                    fileWriter.WriteLine((1.40 * tankValueUnknown * tankValueUnknown + 52 * tankValueUnknown).ToString());
                }
                
                object lio = mm.GetValue(ManagementData.Namekey.TheRealLiquiorRatioPileOfAContent);
                fileWriter.WriteLine(lio);

                object quantityStored = mm.GetValue(ManagementData.Namekey.QuantiryToBeStored);
                fileWriter.WriteLine(quantityStored);

                object tsunamiFlood = mm.GetValue(ManagementData.Namekey.TsunamiFlood);
                fileWriter.WriteLine(tsunamiFlood);

                object tsunamiFlowVelocity = mm.GetValue(ManagementData.Namekey.TsunamiFlowVelocity);
                fileWriter.WriteLine(tsunamiFlowVelocity);

                object G = mm.GetValue(ManagementData.Namekey.AccelerationDueToGravity);
                fileWriter.WriteLine(G);

                object s = mm.GetValue(ManagementData.Namekey.SeaWaterSpecificGravity);
                fileWriter.WriteLine(s);

                object u = mm.GetValue(ManagementData.Namekey.CoefficientOfFriction);
                fileWriter.WriteLine(u);//入力終了

                // Type 1 appends the nine current result values after the inputs, in the order
                // AddData reads them; any other type writes the inputs only.
                if (outType == 1)
                {
                    //従来のテキストデータ出力

                    //列値
                    object fr = mm.GetValue(ManagementData.Namekey.Fr);
                    fileWriter.WriteLine(fr);

                    //タンク水平波力に係る浸水深係数
                    object tl = mm.GetValue(ManagementData.Namekey.TankLevel);
                    fileWriter.WriteLine(tl);

                    object tp = mm.GetValue(ManagementData.Namekey.TankPerpendicular);
                    fileWriter.WriteLine(tp);

                    //津波の波力
                    object thf = mm.GetValue(ManagementData.Namekey.TsunamiHorizontalForce);
                    fileWriter.WriteLine(thf);

                    //津波の浮力
                    object tpp = mm.GetValue(ManagementData.Namekey.TunamiPerpendicularPower);
                    fileWriter.WriteLine(tpp);

                    //浮上防止構造による安全率
                    object fsr = mm.GetValue(ManagementData.Namekey.FloatingSafetyRatio);
                    fileWriter.WriteLine(fsr);

                    //滑動防止構造による安全率
                    object ssr = mm.GetValue(ManagementData.Namekey.SlideSafetyRatio);
                    fileWriter.WriteLine(ssr);

                    //自重
                    object lr = mm.GetValue(ManagementData.Namekey.LevelResistance);
                    fileWriter.WriteLine(lr);

                    //揚力による鉛直上向きの力
                    object pl = mm.GetValue(ManagementData.Namekey.PerpendicularLoad);
                    fileWriter.WriteLine(pl);
                }
            }
            catch (Exception exe)
            {
                // The writer is closed before returning so the file is released even when writing
                // failed part way.
                if (fileWriter != null)
                {
                    fileWriter.Close();
                }
                // The message carries the path and the full exception text, separated by a
                // newline.
                return new ErrorMessage(ErrorMessage.MType.Error, path + @"に書き込みができませんでした。" + "\n" + exe);
            }
            if (fileWriter != null)
            {
                fileWriter.Close();
            }
            return null;
        }

        /// <summary>
        /// 中身をコピーした実体を返します。
        /// </summary>
        /// <returns></returns>
        public ManagementData_ Clone()
        {
            // The copy starts from a fresh ManagementData, so it has its own items and none of the
            // listeners attached to this instance.
            ManagementData ret = new ManagementData();
            foreach (Namekey key in Enum.GetValues(typeof(Namekey)))
            {
                Item.Item item;
                if (member.TryGetValue(key, out item))
                {
                    // Copies text, not item objects, so later edits to either instance do not
                    // affect the other.
                    ret.member[key].Text = item.Text;
                    if (item.Text != null && !item.Text.Equals(string.Empty))
                    {
                        // Status is derived as in ReadFromString, from which keys hold non-empty
                        // text, rather than copied; a source at -1 with only inputs filled gives a
                        // clone at 0.
                        if (ret.Status < ret.GetNeedType(key))
                            ret.Status = ret.GetNeedType(key);
                    }
                }
            }

            // The clone starts unmodified regardless of this instance's ChangeFlag.
            ret.ChangeFlag = false;

            return ret;
        }



        /// <summary>
        /// RadioButton汎用クラス
        /// </summary>
        private class RadioButtonListener
        {
            /// <summary>
            /// Pushes item value changes into the wrapped RadioButton.
            /// </summary>
            private readonly RadioButton rb;
            public RadioButtonListener(RadioButton obj)
            {
                rb = obj;
            }
            public void ChangedValue(Accessitem sender, object value)
            {
                // Writes only when the value differs, so Checked is not reassigned needlessly;
                // null becomes unchecked, and a non-bool value throws at the cast.
                if (!(rb.Checked.Equals(value)))
                    rb.Checked = value == null ? false : (bool)value;
            }
        }

        /// <summary>
        /// Textbox汎用クラス
        /// </summary>
        private class TextBoxListener
        {
            private readonly TextBox tb;
            public TextBoxListener(TextBox obj)
            {
                tb = obj;
            }
            public void ChangedValue(Accessitem sender, object value)
            {
                // string.Equals(object) is true only for a string with the same characters, so a
                // non-string value such as a double is always rewritten as its ToString text.
                if (!(tb.Text.Equals(value)))
                    tb.Text = value == null ? null : value.ToString();
            }
        }
    }
}
