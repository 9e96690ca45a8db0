using System;

namespace Tsunami_damage_predictive_tool.MainData.Item
{
	/// <summary>
	/// Accessitemから得られた値を文字列に変換するなどの操作を行う
	/// </summary>
	public abstract class Item : Accessitem
	{
		/* -- 値 --*/
		/// <summary>
		/// 値
		/// </summary>
		public abstract String Caption { get; }

		public abstract Object Value { get; protected set; }
		/*変更通知イベント用*/
		//ここは、変更時に、コントロールがAccessItem(Item)を経由して
		//データに値を加えるために、利用される。
		public delegate void ChangedValue_(Tsunami_damage_predictive_tool.MainData.Item.Accessitem sender, Object value);
		private ChangedValue_ Changed_;
		public event ChangedValue_ ChangedValue
		{
			// Lock-free subscribe: a delegate is immutable, so a combined copy is built and
			// swapped in only if no other thread replaced Changed_ since it was read; otherwise it
			// retries.
			add
			{
				ChangedValue_ obj = Changed_;
				ChangedValue_ c;
				do
				{
					c = obj;
					obj = System.Threading.Interlocked.CompareExchange
						(ref Changed_, (ChangedValue_)Delegate.Combine(c, value), c);
				} while (obj != c);
			}

			remove
			{
				ChangedValue_ obj = Changed_;
				ChangedValue_ c;
				do
				{
					c = obj;
					obj = System.Threading.Interlocked.CompareExchange
						(ref Changed_, (ChangedValue_)Delegate.Remove(c, value), c);
				}while( obj != c); 
			}
		}

		/// <summary>
		/// 現在の値の種類
		/// </summary>
		public abstract Type Type { get; }

		/// <summary>
		/// デフォルト値（現在値と異なるとき、保存対象となる）
		/// </summary>
		public abstract Object DefaultValue { get; }
		/// <summary>
		/// 値が空白のときにエラーかどうか
		/// </summary>
		public abstract bool IsOkBlank { get; }

		/// <summary>
		/// 値が有効かどうかのチェックを行う共通処理
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected abstract ErrorMessage Check(Object value);

		public ManagementData_ ManagementData { protected get; set; }

		/* -- GET,SET -- */
		public delegate void ChangedText_(Accessitem sender, Object value);
		private ChangedText_ Changed_Text;
		public event ChangedText_ ChangedText
		{
			// Same lock-free subscribe and unsubscribe as ChangedValue.
			add
			{
				ChangedText_ obj = Changed_Text;
				ChangedText_ c;
				do
				{
					c = obj;
					obj = System.Threading.Interlocked.CompareExchange
						(ref Changed_Text, (ChangedText_)Delegate.Combine(c, value), c);
				} while (obj != c);
			}

			remove
			{
				ChangedText_ obj = Changed_Text;
				ChangedText_ c;
				do
				{
					c = obj;
					obj = System.Threading.Interlocked.CompareExchange
						(ref Changed_Text, (ChangedText_)Delegate.Remove(c, value), c);
				}while( obj != c); 
			}
		}

		/// <summary>
		/// Clear runs inside the base constructor, so the derived DefaultValue, DefaultText,
		/// Caption and IsOkBlank overrides are called before the derived constructor body; they
		/// must not rely on fields set there.
		/// </summary>
		public Item()
		{
			Clear();
		}

		private string text_;
		/// <summary>
		/// 変更用（文字列を入力）
		/// 入力に失敗する場合はExceptionが発生する。
		/// </summary>
		public String Text
		{
			get { return text_; }
			set
			{
				//チェックアップ
				if (text_ != value)//変更が加えられていた場合
				{
					text_ = value;
				
					// ChangedText fires before validation, so listeners see the raw text even when
					// it fails the check.
					if( Changed_Text != null )
					Changed_Text( this,value );

					Object obj;
					// A non-Error message (such as a warning) is kept in IsError but does not
					// block the value update.
					IsError = Check( value,true ,out obj );
					if (IsError == null || IsError.mtype != ErrorMessage.MType.Error)//エラーがなかった場合
					{
						// Empty or null text stores DefaultValue, never null, and marks the item
						// as default.
						if (value == null || String.Empty.Equals(value))
							obj = DefaultValue;

						// Null-safe comparison. ChangedValue fires only when the parsed value
						// differs from the current Value.
						if( ( ( Value == null ) ? ( obj ==null):( Value.Equals(obj) ) ) == false )
						{
							// When Effective() is false, Check skipped parsing, so obj is null
							// (or DefaultValue for empty text). Value is kept, but ChangedValue
							// still fires with obj.
							if (Effective() == true)
							{
								Value = obj;
								if (value == null || String.Empty.Equals(value))
									IsDefault = true;
								else
									IsDefault = false;
							}
							if (Changed_ != null)
								Changed_(this, obj);
						}
					}
				}
			}
		}

		/// <summary>
		/// デフォルト値の文字列表現（設定内容表示用）
		/// </summary>
		public virtual string DefaultText
		{
		    get { return ( DefaultValue != null ) ? DefaultValue.ToString():String.Empty; }
		}

		/// <summary>
		/// デフォルト値かのフラグ
		/// </summary>
		public bool IsDefault { get; protected set; }

		/// <summary>
		/// エラーかどうかのフラグ
		/// </summary>
		public ErrorMessage IsError { get; protected set; }

		/* -- メソッド -- */
		/// <summary>
		/// 中身をクリアする
		/// </summary>
		public void Clear()
		{
			// text_ is set directly, bypassing the Text setter, so no parsing or derived Check
			// runs; only the blank rule is applied to the default text.
			IsDefault = true;
			Value = DefaultValue;
			text_ = DefaultText;

			if (Changed_Text != null)
				Changed_Text(this, text_);

			if (Changed_ != null)
				Changed_(this, Value);

			IsError = CheckBlank(DefaultText);
		}
		
		/// <summary>
		/// 値が有効かどうかのチェックを行う
		/// </summary>
		/// <param name="value">検査対象値</param>
		/// <param name="level">検査をBasicに行うか</param>
		/// <returns>エラーメッセージ（nullはエラーなし）</returns>
		public ErrorMessage Check(String value, bool level)
		{
			Object obj;
			return Check(value,level,out obj);
		}
		/// <summary>
		/// Stages run in order and the first failure wins: blank and type check, conversion, then
		/// the derived Check, which runs only for non-empty text. Returns null with obj null when
		/// Effective() is false.
		/// </summary>
		private ErrorMessage Check(String value, bool level,out Object obj)
		{
			obj = null;
			ErrorMessage bug = null;
			if (Effective() == true)
			{
				if ((bug = CheckBasic(value, level)) == null)
				{
					if ((bug = TryChangeToType(value, out obj)) == null)
					{
						if ((value != null) && (!value.Equals(string.Empty)))
						{
							bug = Check(obj);
						}
					}
				}
			}
			return bug;
		}
		
		/// <summary>
		/// この項目が有効か調べる
		/// セーブファイルからの変更時はこちらは無関係
		/// </summary>
		/// <returns></returns>
		public virtual bool Effective()
		{
			return true;
		}

		/// <summary>
		/// 基本的な検査
		/// </summary>
		/// <returns></returns>
		protected ErrorMessage CheckBasic(String value, bool level)
		{
			ErrorMessage bug = null;
			// With level false the blank rule is skipped, so empty text passes here even when
			// IsOkBlank is false.
			if (level)
			{
				bug = CheckBlank(value);
			}
			if (bug == null)
			{
				// Empty text is type-checked as if it were DefaultText.
				if ((value == null) || (value.Equals(string.Empty)))
				{
					value = DefaultText;
				}
				bug = CheckType(value);
			}
			return bug;
		}

		protected ErrorMessage TryChangeToType(String value, out Object obj)
		{
			if ((value != null) && (!value.Equals(string.Empty)))
			{
				if (this.Type == typeof(bool))
				{
					bool tryB;
					if( bool.TryParse(value, out tryB ) )
					{
						obj = tryB;
						return null;
					}
					else
					{
						obj = false;
						return new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、bool型を書き込む必要があります。");
					}
				}
				if (this.Type == typeof(int))
				{
					int tryI;
					if (int.TryParse(value, out tryI))
					{
						obj = tryI;
						return null;
					}
					else
					{
                        obj = 0;
						return new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、半角整数を書き込む必要があります。");
					}
				}
				if (this.Type == typeof(double))
				{
					double tryD;
					if (double.TryParse(value, out tryD))
					{
						// Exclusive range of ±1E+39. For example, "1E+40" parses but is rejected
						// with the range message.
						if (-1E+39 < tryD && tryD < 1E+39)
						{
							obj = tryD;
							return null;
						}
						else
						{
							obj = 0d;
							return new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "の設定範囲が不適切です。");
						}
					}
					else
					{
                        obj = 0d;
						return new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、半角数値を書き込む必要があります。　もしくは、値が不適切です。");
					}
				}
				if (this.Type == typeof(String))
				{
					obj = value;
					return null;
				}
			}
			// Empty or null text, or a Type not listed above, gives obj null and no error.
			obj = null;
			return null;
		}
		/// <summary>
		/// 空白の検査を行う
		/// </summary>
		/// <returns></returns>
		private ErrorMessage CheckBlank(String value)
		{
			// Both null and "" count as blank.
			if ((value == null) || (value.Equals(string.Empty)))
			{
				if (this.IsOkBlank == true)
				{
					return null;
				}
				else
				{
					return new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "の入力欄が空白です。");
				}
			}
			return null;
		}

		/// <summary>
		/// 型の検査を行う
		/// </summary>
		/// <returns></returns>
		private ErrorMessage CheckType(String value)
		{
			if (this.Type == typeof(bool))
			{
				bool b;
				if (bool.TryParse(value, out b) == false)
				{
					new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、bool型を書き込む必要があります。");
				}
			}
			else if (this.Type == typeof(double))
			{
				double d;
				if (double.TryParse(value, out d) == false)
				{
					new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、半角数値を書き込む必要があります。");
				}
			}
			else if (this.Type == typeof(int))
			{
				int i;
				if (int.TryParse(value, out i) == false)
				{
					new ErrorMessage(ErrorMessage.MType.Error, this.Caption + "には、半角整数を書き込む必要があります。");
				}
			}
			else if (this.Type == typeof(String))
			{
				//nop
			}
			return null;
		}
	}
}
