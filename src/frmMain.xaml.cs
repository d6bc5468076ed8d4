/*
 * Builds a filterable list of card rows for display. The constructor walks the card-number enum,
 * adds a header row whenever the set changes, and binds the list to the result panel. It also
 * creates toggle buttons for set, type, coin, potion and kingdom-only, each wired to ViewData.
 * ViewData turns the toggle states into lookup tables and sets each row's visibility, then hides
 * headers that have no visible cards under them. Wheel scrolling snaps to 94-unit rows, and
 * clicking a card raises Click with that card's number.
 */
using System;	// Etc
using System.Collections.Generic;	// ジェネリック コレクションを使う
using System.Windows;	// Window
using System.Windows.Input;	// Input
using Microsoft.VisualBasic.CompilerServices;	// Conversions

namespace Dominion
{
	public partial class frmMain
	{
		/// <summary>
		/// Holds header rows (CardNo None) and card rows in display order; ViewData only changes
		/// each row's Visivility and never rebuilds the list.
		/// </summary>
		private List<clsCardBind> _bind;    // カード情報を元にバインドしてある。
		/// <summary>
		/// Changed only through SetFanCard, which keeps the fan buttons' visibility in step with
		/// it.
		/// </summary>
		private bool _isViewFan = false;
		/// <summary>
		/// System here means no set is excluded, since ViewData checks for System before comparing.
		/// </summary>
		private clsCard.CardSets _ignoreSets = clsCard.CardSets.System;	// 除外するセット
		/// <summary>
		/// System means no exclusion; otherwise any card sharing a bit with this mask is hidden.
		/// </summary>
		private clsCard.CardType _ignoreType = clsCard.CardType.System;	// 除外するタイプ
		private bool _isViewMidasi = true;	// 種類の見出しを表示するか

		public frmMain()
		{
			// ホイールイベント
			this.PreviewMouseWheel += new MouseWheelEventHandler(this.frmMain_PreviewMouseWheel);

			// バインドの初期化
			this._bind = new List<clsCardBind>();

			// メインウィンドウのデザインを初期化します。
			this.InitializeComponent();

			// ボタンの初期化
			this.InitControl_Sampling();

			// カード並び替え
			var sets = clsCard.CardSets.System;
			// The previous set is remembered across cards, so a header is added each time the set
			// changes between neighbouring cards. Because sets starts as System, the first card's
			// set gets a header unless that set is System itself.
			foreach (clsCard.CardNo no in Enum.GetValues(typeof(clsCard.CardNo)))
			{
				// Cards of the System type are left out, except Knights.
				if (clsCard.get_IsType(no, clsCard.CardType.System) == false || no == clsCard.CardNo.Knights)
				{
					var tmpSets = clsCard.get_Sets(no);
					if (sets != tmpSets)
					{
						this._bind.Add(new clsCardBind(clsCard.get_SetsName(tmpSets)));
						sets = tmpSets;
					}
					this._bind.Add(new clsCardBind(no));
				}
			}

			// Rows notify through INotifyPropertyChanged, so later filtering only flips row
			// properties and needs no re-binding.
			this.pnlResult.DataContext = this._bind;

			// Hides the fan buttons and runs ViewData for the first time, so the initial list is
			// already filtered.
			this.SetFanCard(false);
		}

		// サンプリングのボタンを初期化する
		private void InitControl_Sampling()
		{
			// セット
			foreach (clsCard.CardSets sets in Enum.GetValues(typeof(clsCard.CardSets)))
			{
				// The Tag holds the set's integer value, which ViewData uses as an index into
				// viewSets.
				if (sets != clsCard.CardSets.System)
				{
					var btn = new System.Windows.Controls.Primitives.ToggleButton();
					btn.Content = clsCard.get_SetsName(sets);
					btn.Tag = (int)sets;
					btn.FocusVisualStyle = null;
					btn.Click += this.ToggleSampling_Click;
					this.pnlSamplingSet.Children.Add(btn);
				}
			}

			// カードタイプ
			foreach (clsCard.CardType item in Enum.GetValues(typeof(clsCard.CardType)))
			{
				// System and NotSupply get no button, so they can never be chosen as a type
				// filter.
				switch (item)
				{
					case clsCard.CardType.System:
					case clsCard.CardType.NotSupply:
						break;

					default:
						{
							var btn = new System.Windows.Controls.Primitives.ToggleButton();
							switch (item)
							{
								case clsCard.CardType.Action:
									btn.Content = "アクション";
									break;

								case clsCard.CardType.Treasure:
									btn.Content = "財宝";
									break;

								case clsCard.CardType.Victory:
									btn.Content = "勝利点";
									break;

								case clsCard.CardType.Curse:
									btn.Content = "呪い";
									break;

								case clsCard.CardType.Attack:
									btn.Content = "アタック";
									break;

								case clsCard.CardType.Reaction:
									btn.Content = "ﾘｱｸｼｮﾝ";
									break;

								case clsCard.CardType.Duration:
									btn.Content = "持続";
									break;

								case clsCard.CardType.Permanent:
									btn.Content = "永続";
									break;

								case clsCard.CardType.Prize:
									btn.Content = "褒賞";
									break;

								case clsCard.CardType.Knight:
									btn.Content = "騎士";
									break;

								case clsCard.CardType.Looter:
									btn.Content = "略奪者";
									break;

								case clsCard.CardType.Ruins:
									btn.Content = "廃墟";
									break;

								case clsCard.CardType.Shelter:
									btn.Content = "避難所";
									break;
							}
							btn.FocusVisualStyle = null;
							btn.Click += this.ToggleSampling_Click;
							btn.Width = 54;
							// ViewData converts this Tag to an integer and ORs it into a type
							// mask.
							btn.Tag = item;
							this.pnlSamplingType.Children.Add(btn);
						}
						break;
				}
			}

			// コイン
			for (int i = 0; i <= 11; i++)
			{
				// Buttons are made for 0–9 and 11; the Tag is the coin cost and indexes the
				// 12-entry viewCoin array.
				if (i != 10)	// 10だけ飛ばす
				{
					var btn = new System.Windows.Controls.Primitives.ToggleButton();
					btn.Content = i.ToString();
					btn.Width = 27;
					btn.Tag = i;
					btn.FocusVisualStyle = null;
					btn.Click += this.ToggleSampling_Click;
					this.pnlSamplingCoin.Children.Add(btn);
				}
			}

			// ポーション
			for (int i = 0; i <= 1; i++)
			{
				// Makes P0 and P1, with Tags 0 and 1 indexing the two-entry viewPotion array.
				var btn = new System.Windows.Controls.Primitives.ToggleButton();
				btn.Content = "P" + i.ToString();
				btn.Width = 27;
				btn.Tag = i;
				btn.FocusVisualStyle = null;
				btn.Click += this.ToggleSampling_Click;
				this.pnlSamplingPotion.Children.Add(btn);
			}

			// 王国カードのみ
			{
				// This button has no Tag, because ViewData reads only its IsChecked.
				var btn = new System.Windows.Controls.Primitives.ToggleButton();
				btn.Content = "王国カードのみ";
				btn.Width = 108;
				btn.FocusVisualStyle = null;
				btn.Click += this.ToggleSampling_Click;
				this.pnlSamplingKingdom.Children.Add(btn);
			}
		}

		/// <summary>
		/// Fanカードを表示するか
		/// </summary>
		/// <param name="viewFan"></param>
		private void SetFanCard(bool viewFan)
		{
			this._isViewFan = viewFan;

			// Fanカードの表示項目
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingSet.Children)
			{
				// Only fan-expansion set buttons are hidden or shown; the other set buttons stay
				// visible.
				if (clsCard.get_IsFanExpantion((clsCard.CardSets)Conversions.ToInteger(item.Tag)))
				{
					item.Visibility = viewFan ? Visibility.Visible : Visibility.Collapsed;
				}
			}
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingType.Children)
			{
				var type = (clsCard.CardType)Conversions.ToInteger(item.Tag);
				// The Permanent type button is treated as fan-only in the same way.
				if (type == clsCard.CardType.Permanent)
				{
					item.Visibility = viewFan ? Visibility.Visible : Visibility.Collapsed;
				}
			}

			this.ViewData();
		}

		// カードの見せ方条件が変わった際に呼び出す
		private void ViewData()
		{
			// 見せ方条件
			bool isSet = false;
			// The set table is indexed by each set's integer value, and each slot says whether
			// that set passes.
			var viewSets = new bool[Enum.GetValues(typeof(clsCard.CardSets)).Length + 1];
			clsCard.CardType viewType = default;
			var viewCoin = new bool[11 + 1];
			var viewPotion = new bool[1 + 1];

			// 王国カードのみ
			bool viewKingdom = false;

			// セット
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingSet.Children)
			{
				// Fanイベントのカードは省く
				if (this._isViewFan == false && clsCard.get_IsFanExpantion((clsCard.CardSets)Conversions.ToInteger(item.Tag)))
				{
					continue;
				}

				if (item.IsChecked == true)
				{
					viewSets[Conversions.ToInteger(item.Tag)] = true;
					isSet = true;
				}
			}
			// When nothing is checked, every slot becomes true, so an empty selection means no
			// filter.
			if (isSet == false)
			{
				for (int i = 0; i < viewSets.Length; i++)
					viewSets[i] = true;
			}

			// カードタイプ
			isSet = false;
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingType.Children)
			{
				// When fan cards are off, a hidden Permanent button is skipped even if it was left
				// checked.
				if (this._isViewFan == false && Conversions.ToInteger(item.Tag) == (int)clsCard.CardType.Permanent)
				{
					continue;
				}

				if (item.IsChecked == true)
				{
					// Checked types are ORed into one mask. For example, checking Action and
					// Attack lets any card of either type pass the test below.
					viewType |= (clsCard.CardType)Conversions.ToInteger(item.Tag);
					isSet = true;
				}
			}
			if (isSet == false)
			{
				// -1 sets every bit, so any card with a non-zero type passes when no type is
				// checked.
				viewType = (clsCard.CardType)(-1);
			}

			// コイン
			isSet = false;
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingCoin.Children)
			{
				if (item.IsChecked == true)
				{
					viewCoin[Conversions.ToInteger(item.Tag)] = true;
					isSet = true;
				}
			}
			if (isSet == false)
			{
				for (int i = 0; i < viewCoin.Length; i++)
					viewCoin[i] = true;
			}

			// ポーション
			isSet = false;
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingPotion.Children)
			{
				if (item.IsChecked == true)
				{
					viewPotion[Conversions.ToInteger(item.Tag)] = true;
					isSet = true;
				}
			}
			if (isSet == false)
			{
				for (int i = 0; i < viewPotion.Length; i++)
					viewPotion[i] = true;
			}

			// 王国カードのみ
			foreach (System.Windows.Controls.Primitives.ToggleButton item in this.pnlSamplingKingdom.Children)
			{
				// The panel holds only the single kingdom-only button, so this reads its state.
				viewKingdom = (bool)item.IsChecked;
			}

			// 明示
			int count = 0;
			foreach (clsCardBind bind in this._bind)
			{
				// カードの表示判定
				isSet = true;
				// Header rows are not filtered here; the backward pass below decides them.
				if (bind.CardNo != clsCard.CardNo.None)
				{
					// A card must pass every category, while the choices within one category are
					// ORed.
					isSet = viewSets[(int)clsCard.get_Sets(bind.CardNo)];
					isSet &= (viewType & clsCard.get_Type(bind.CardNo)) != 0;
					isSet &= viewCoin[clsCard.get_Coin(bind.CardNo)];
					isSet &= viewPotion[clsCard.get_Potion(bind.CardNo)];

					// 除外タイプ
					if (this._ignoreSets != clsCard.CardSets.System && clsCard.get_Sets(bind.CardNo) == this._ignoreSets)
					{
						isSet = false;
					}
					if (this._ignoreType != clsCard.CardType.System && ((int)clsCard.get_Type(bind.CardNo) & (int)this._ignoreType) > 0)
					{
						isSet = false;
					}

					if (this._isViewFan == false && clsCard.get_IsFanExpantion(bind.CardNo))
					{
						isSet = false;
					}

					// 王国カードのみ
					if (viewKingdom)
					{
						// In kingdom-only mode, only cards accepted by IsRandamKingdom stay.
						// Otherwise System-type rows such as Knights are hidden, so Knights can
						// appear only in this mode.
						if (clsCard.IsRandamKingdom(bind.CardNo) == false)
						{
							isSet = false;
						}
					}
					else
					{
						if (clsCard.get_IsType(bind.CardNo, clsCard.CardType.System))
						{
							isSet = false;
						}
					}

					bind.Visivility = isSet ? Visibility.Visible : Visibility.Collapsed;

					if (isSet)
					{
						count++;
					}
				}
			}
			// Counts card rows only, since header rows never reach count++.
			this.txtCount.Text = count.ToString() + "種";

			// 見出しを表示するか
			count = 0;
			// Walks from the bottom and counts visible cards until it reaches a header, which then
			// covers exactly its own group. For example, rows header, A visible, B hidden,
			// header2, C hidden give header2 a count of 0, so it is collapsed, while the first
			// header gets 1 and stays visible.
			for (int i = this._bind.Count - 1; i >= 0; i--)
			{
				if (this._bind[i].CardNo == clsCard.CardNo.None)
				{
					this._bind[i].Visivility = count != 0 && this._isViewMidasi ? Visibility.Visible : Visibility.Collapsed;
					count = 0;
				}
				else if (this._bind[i].Visivility == Visibility.Visible)
				{
					count++;
				}
			}
		}

		private void ToggleSampling_Click(object sender, RoutedEventArgs e)
		{
			this.ViewData();
		}

		#region " ボタン押下 "

		private void btnFan_Click(object sender, RoutedEventArgs e)
		{
			var btn = sender as System.Windows.Controls.Primitives.ToggleButton;
			this.SetFanCard((bool)btn.IsChecked);
		}

		private void btnMidasi_Click(object sender, RoutedEventArgs e)
		{
			var btn = sender as System.Windows.Controls.Primitives.ToggleButton;
			// The logic is inverted, so a checked button hides the headers.
			this._isViewMidasi = !(bool)btn.IsChecked;
			this.ViewData();
		}

		#endregion

		#region " カードデータバインドクラス "

		/// <summary>
		/// Each row is either a header (text set, CardNo None) or a card. Only Visivility raises
		/// change notification, and the other properties are fixed once the row is built.
		/// </summary>
		private class clsCardBind : System.ComponentModel.INotifyPropertyChanged
		{
			private clsCard.CardNo _no = clsCard.CardNo.None;
			public clsCard.CardNo CardNo
			{
				get
				{
					return this._no;
				}
			}
			private string _midasi = string.Empty;
			public string Midasi
			{
				get
				{
					return this._midasi;
				}
			}
			/// <summary>
			/// Asks clsCard for the image on every read, so no copy is kept in the row.
			/// </summary>
			public System.Windows.Media.Imaging.BitmapSource Image
			{
				get
				{
					return clsCard.get_CardImage(this._no);
				}
			}
			private Visibility _visivility = Visibility.Visible;
			public Visibility Visivility
			{
				get
				{
					return this._visivility;
				}
				set
				{
					this._visivility = value;
					// Raising the event lets the bound elements pick up the visibility that
					// ViewData sets.
					this.OnPropertyChanged("Visivility");
				}
			}
			/// <summary>
			/// Card parts of the row show only for card rows, and IsViewMidasi below is its
			/// opposite.
			/// </summary>
			public Visibility IsViewCard
			{
				get
				{
					if (this._no != clsCard.CardNo.None)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Collapsed;
					}
				}
			}
			public Visibility IsViewMidasi
			{
				get
				{
					if (this._no == clsCard.CardNo.None)
					{
						return Visibility.Visible;
					}
					else
					{
						return Visibility.Collapsed;
					}
				}
			}

			public clsCardBind(string midasi)
			{
				this._midasi = midasi;
			}

			public clsCardBind(clsCard.CardNo no)
			{
				this._no = no;
			}

			#region " INotifyPropertyChanged "

			public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
			protected void OnPropertyChanged(string propertyName)
			{
				if (this.PropertyChanged != null)
				{
					PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
				}
			}

			#endregion

		}

		#endregion

		#region " ウインドウイベント "

		public delegate void ClickEventHandler(clsCard.CardNo no);
		/// <summary>
		/// Raised with the card number of a clicked card row.
		/// </summary>
		public event ClickEventHandler Click;

		private void frmMain_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			// Turns the pixel offset into row units of 94. For example, an offset of 200 gives
			// 2.13; scrolling down uses floor + 1 = 3, so it moves to 282, and scrolling up uses
			// ceil − 1 = 2, so it moves to 188. Each wheel notch therefore lands on a row
			// boundary.
			double offset = this.scrData.ContentVerticalOffset / 94;
			if (e.Delta < 0)
			{
				offset = Math.Floor(offset) + 1;
			}
			else
			{
				offset = Math.Ceiling(offset) - 1;
			}
			this.scrData.ScrollToVerticalOffset(offset * 94);
			e.Handled = true;	// ScrollViewer自身のスクロールで行がずれないようにする
		}

		// カードがクリックされたら、その行のカード番号で Click を起こす
		private void imgCard_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// The clicked element's DataContext is its row object, which supplies the card number.
			var bind = (clsCardBind)((FrameworkElement)sender).DataContext;
			if (this.Click != null)
			{
				this.Click(bind.CardNo);
			}
		}

		#endregion

	}
}
