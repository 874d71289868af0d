/*
 * Runs a window for setting up motor controller boards. It lists the boards from a shared manager,
 * shows the selected board's identity, power readings, GPIO, USART, 5V and per-axis settings, and
 * writes edits back to the board. Board-list and board-property events may arrive on other
 * threads, so they are passed to the UI thread with BeginInvoke before any control is touched. V1
 * and V2 boards take separate paths for files and for board writes. Firmware update sends the
 * board into its bootloader, polls USB until a bootloader device appears, then sends the chosen
 * file to it. Almost every handler reads the shared _selectedBoard at the moment it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Threading;
using Rentator.Stepper.UI.Internal;
using Rentator.Stepper.MotorControllerRentatorV2;
using Rentator.Stepper.IO;
using Common.Logging;
using Newtonsoft.Json;
using MotorBoardRentatorV1 = Rentator.Stepper.MotorControllerRentatorV1.MotorBoardRentator;
using MotorRentatorV1 = Rentator.Stepper.MotorControllerRentatorV1.MotorRentator;
using AxisConfigV1 = Rentator.Stepper.MotorControllerRentatorV1.AxisConfig;
using MotorBoardRentatorV2 = Rentator.Stepper.MotorControllerRentatorV2.MotorBoardRentator;
using MotorRentatorV2 = Rentator.Stepper.MotorControllerRentatorV2.MotorRentator;
using AxisConfigV2 = Rentator.Stepper.MotorControllerRentatorV2.AxisConfig;

namespace Rentator.Stepper.UI
{
	public partial class Form1 : Form
	{
		private MotorBoardManager _boardManager;
		/// <summary>
		/// Index i holds the checkbox for pin i+1, which matches bit i of the GPIO bytes; GetByte
		/// and ReadGpio depend on this order.
		/// </summary>
		private CheckBox[] _mode;
		private CheckBox[] _in;
		private CheckBox[] _out;
		private MotorBoardBase _selectedBoard;
		/// <summary>
		/// Set while BindPowerData writes cbExt5V, so that cbExt5V_CheckedChanged does not send the
		/// value straight back to the board.
		/// </summary>
		private bool _isLoading;
		/// <summary>
		/// Polled by the USB wait loops in EnterBootAndUpdate; the Stop button and OnClosed set it
		/// so that a pending wait returns.
		/// </summary>
		private bool _isStopDfuWait;

		public Form1()
		{
			InitializeComponent();
			// The arrays are built after InitializeComponent because the checkbox fields are null
			// until then.
			_mode = new CheckBox[] { cbGpioMode1, cbGpioMode2, cbGpioMode3, cbGpioMode4, cbGpioMode5, cbGpioMode6, cbGpioMode7, cbGpioMode8 };
			_in = new CheckBox[] { cbGpioIn1, cbGpioIn2, cbGpioIn3, cbGpioIn4, cbGpioIn5, cbGpioIn6, cbGpioIn7, cbGpioIn8 };
			_out = new CheckBox[] { cbGpioOut1, cbGpioOut2, cbGpioOut3, cbGpioOut4, cbGpioOut5, cbGpioOut6, cbGpioOut7, cbGpioOut8 };
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			_boardManager = MotorBoardManager.Instance;
			// Init runs before the handler is attached and before LoadDevList asks for the board
			// list.
			_boardManager.Init();
			_boardManager.BoardListChanged += _boardManager_BoardListChanged;

			LoadDevList();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// A DFU wait still running its DoEvents loop sees this flag and returns once the
			// window has closed.
			_isStopDfuWait = true;
		}

		private void LoadDevList()
		{
			// The old index is read before the data source is replaced, because binding a new list
			// resets the selection.
			var idx = cmbBoards.SelectedIndex;
			var items = _boardManager.GetBoards().Select(b => new ListItem(b)).ToList();

			cmbBoards.ComboBox.DataSource = items;
			cmbBoards.ComboBox.DisplayMember = "Name";
			cmbBoards.ComboBox.ValueMember = "Board";

			// The old index is clamped to the new list. If a list of 4 with index 3 shrinks to 2,
			// the index becomes 1. An empty list gives -1, then 0, and no selection is set because
			// 0 is not below a count of 0.
			if (idx >= cmbBoards.Items.Count)
			{
				idx = cmbBoards.Items.Count - 1;
			}

			if (idx < 0)
			{
				idx = 0;
			}

			if (idx < cmbBoards.Items.Count)
			{
				cmbBoards.SelectedIndex = idx;
			}

			LoadBoardData();
		}

		/// <summary>
		/// Wraps a board for the combo. Name exists only because DisplayMember binds to it by name.
		/// A board gives text such as "Name"-"Id" S/N: 123, and a null board gives an empty string.
		/// </summary>
		private class ListItem
		{
			public ListItem(MotorBoardBase board)
			{
				Board = board;
			}

			public MotorBoardBase Board { get; set; }

			public string Name
			{
				get { return ToString(); }
			}

			public override string ToString()
			{
				return Board != null
					? ("\"" + Board.BoardName + "\"-\"" + Board.BoardId + "\" S/N: " + Board.SerialNumber)
					: "";
			}
		}

		/// <summary>
		/// The JSON shape written by SaveConfigV2 and read back by LoadConfigFile. Newtonsoft uses
		/// property names as keys, so renaming a property stops older files from loading into it.
		/// </summary>
		public class Config5SmdcV2
		{
			public string Id { get; set; }

			public string Name { get; set; }

			public string HwVersion { get; set; }

			public UsartCfg Usart { get; set; }

			public List<AxisConfigV2> Motors { get; set; }

			public class UsartCfg
			{
				public UsartParity Parity { get; set; }

				public byte Address { get; set; }

				public int BaudRate { get; set; }

				/// <summary>
				/// Stored as the selected index of cmbUsartMode.
				/// </summary>
				public ushort Mode { get; set; }
			}
		}

		private void _boardManager_BoardListChanged(object sender, BoardListChangedArgs e)
		{
			// BeginInvoke on a disposed form would fail, so events that arrive after closing are
			// dropped.
			if (IsDisposed)
			{
				return;
			}

			if (InvokeRequired)
			{
				// BeginInvoke queues the work on the UI thread without blocking the thread that
				// raised the event.
				BeginInvoke((Action)(() => BoardListChanged(e)));
			}
			else
			{
				BoardListChanged(e);
			}
		}

		private void BoardListChanged(BoardListChangedArgs e)
		{
			LoadDevList();
		}

		private void cmbBoards_SelectedIndexChanged(object sender, EventArgs e)
		{
			var li = (ListItem)cmbBoards.SelectedItem;
			// Picking the board that is already selected does nothing; this also covers a null
			// item while nothing is selected.
			if (li?.Board == _selectedBoard)
			{
				return;
			}

			// The previous board is detached first, with its handler removed and IsActive cleared,
			// so that only one board stays active and subscribed.
			if (_selectedBoard != null)
			{
				_selectedBoard.PropertyChanged -= _selectedBoard_PropertyChanged;
				_selectedBoard.IsActive = false;
			}

			if (li != null)
			{
				var newBoard = li.Board;
				if (newBoard != _selectedBoard)
				{
					_selectedBoard = newBoard;
					_selectedBoard.IsActive = true;

					if (_selectedBoard != null)
					{
						_selectedBoard.PropertyChanged += _selectedBoard_PropertyChanged;
					}
				}

				// An offline board keeps its selection, but its axis tabs are removed and the
				// controls are disabled until a later list change reloads it.
				if (newBoard.IsOnline)
				{
					LoadBoardData();
				}
				else
				{
					RemoveAxisPages();
					UpdateUiState(false);
				}
			}
			else
			{
				RemoveAxisPages();
				UpdateUiState(false);
			}
		}

		private void UpdateUiState(bool isEnabled)
		{
			grpBoard.Enabled = isEnabled;
			grpGpio.Enabled = isEnabled;
			// GPIO is shown only for boards with more than one motor. A null board makes the
			// comparison false, which hides the group.
			grpGpio.Visible = _selectedBoard?.MotorCount > 1;
			btnLoadCfg.Enabled = isEnabled;
			btnSaveCfg.Enabled = isEnabled;
			btnSaveToBoard.Enabled = isEnabled;
			// USART settings can be edited only on V2 boards.
			grpUsart.Enabled = isEnabled && _selectedBoard is MotorBoardRentatorV2;
			cbExt5V.Enabled = isEnabled;

			btnReadRom.Enabled = isEnabled;
			btnWriteRom.Enabled = isEnabled;

			// Disabling resets the readouts to "?" so that values from a board that is gone are
			// not left on screen.
			if (!isEnabled)
			{
				lbPowerVoltageValue.Text = "?";
				lbUsbVoltageValue.Text = "?";

				lbUserROMSizeVal.Text = "?";
			}
		}

		private void _selectedBoard_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (IsDisposed)
			{
				return;
			}

			if (InvokeRequired)
			{
				BeginInvoke((Action)(() => PropertyChanged(e)));
			}
			else
			{
				PropertyChanged(e);
			}
		}

		/// <summary>
		/// Any property change refreshes the voltages and the 5V box, whatever property it was.
		/// </summary>
		private void PropertyChanged(PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (_selectedBoard == null || IsDisposed)
			{
				return;
			}

			BindPowerData();
		}

		private void BindPowerData()
		{
			// F1 gives one decimal place; for example, 12.34 shows as "12.3".
			lbPowerVoltageValue.Text = string.Format("{0:F1}", _selectedBoard.PowerVoltage);
			lbUsbVoltageValue.Text = string.Format("{0:F1}", _selectedBoard.UsbVoltage);

			_isLoading = true;
			cbExt5V.Checked = _selectedBoard.Ext5V;
			_isLoading = false;
		}

		/// <summary>
		/// Rebuilds the Board tab and one tab per motor for the selected online board; otherwise it
		/// only disables the controls. The tab control is hidden while the tabs are replaced and is
		/// shown again on both paths.
		/// </summary>
		private void LoadBoardData()
		{
			var selectedBoard = _selectedBoard;
			if (selectedBoard != null && selectedBoard.IsOnline)
			{
				tabControl1.Visible = false;
				tabControl1.SuspendLayout();

				BindBoardGeneralData(selectedBoard);
				UpdateUiState(true);
				var gpioMode = selectedBoard.GetGpioMode();
				for (var i = 0; i < 8; i++)
				{
					// Bit i of the mode byte checks mode box i+1; for example, mode 0x05 checks
					// pins 1 and 3.
					_mode[i].Checked = (gpioMode & (1 << i)) != 0;
				}

				ReadGpio(selectedBoard, gpioMode);

				// Old axis tabs are removed before new ones are added, so a reload does not
				// duplicate them.
				RemoveAxisPages();

				// Motors are keyed by AxisId starting at 1, so loop index 0 reads axis 1.
				var count = selectedBoard.MotorCount;
				if (selectedBoard is MotorBoardRentatorV2)
				{
					for (int i = 0; i < count; i++)
					{
						var ucAxis = new UcAxisControlV2
						{
							Dock = DockStyle.Fill,
							Axis = (MotorRentatorV2)selectedBoard.Motors[(AxisId)(i + 1)]
						};
						// The tab title follows edits to the axis name by finding the page that
						// holds the control that raised the event.
						ucAxis.AxisNameChanged += (sender, args) =>
						{
							var uc = (UcAxisControlV2)sender;
							foreach (TabPage pg in tabControl1.TabPages)
							{
								if (pg.Controls.Contains(uc))
								{
									pg.Text = uc.AxisName;
								}
							}
						};

						var tp = new TabPage(ucAxis.Axis.Config.AxisName);
						tp.Controls.Add(ucAxis);
						tabControl1.TabPages.Add(tp);
					}
				}
				else
				{
					for (int i = 0; i < count; i++)
					{
						var ucAxis = new UcAxisControlV1
						{
							Dock = DockStyle.Fill,
							Axis = (MotorRentatorV1)selectedBoard.Motors[(AxisId)(i + 1)]
						};
						// Same handling of title changes for V1 axis controls.
						ucAxis.AxisNameChanged += (sender, args) =>
						{
							var uc = (UcAxisControlV1)sender;
							foreach (TabPage pg in tabControl1.TabPages)
							{
								if (pg.Controls.Contains(uc))
								{
									pg.Text = uc.AxisName;
								}
							}
						};

						var tp = new TabPage(ucAxis.Axis.Config.AxisName);
						tp.Controls.Add(ucAxis);
						tabControl1.TabPages.Add(tp);
					}
				}
			}
			else
			{
				UpdateUiState(false);
			}
			tabControl1.ResumeLayout();
			tabControl1.Visible = true;
		}

		/// <summary>
		/// Copies identity and power data into the Board tab. V2 boards also fill USART, ROM size
		/// and 5V mode, while V1 boards disable those groups.
		/// </summary>
		private void BindBoardGeneralData(MotorBoardBase mbc)
		{
			tbBoardId.Text = mbc.BoardId ?? "";
			tbBoardName.Text = mbc.BoardName ?? "";
			lbVersion.Text = string.Format("Version: {0}.{1}", mbc.MajorVersion, mbc.MinorVersion);
			tbSerNum.Text = mbc.SerialNumber ?? "";
			BindPowerData();

			var mbcV2 = mbc as MotorBoardRentatorV2;
			if (mbcV2 != null)
			{
				grpBoard.Text = "SMDC V2.X";

				grpUsart.Enabled = true;
				grpUserRom.Enabled = true;
				cmbExt5VMode.Enabled = true;
				// The enum value is used directly as the combo index, so enum order must match the
				// None, Odd, Even item order; the same holds for Ext5vMode below.
				cmbParity.SelectedIndex = (int)mbcV2.UsartCfg.Parity;
				cmbUsartMode.SelectedIndex = mbcV2.UsartCfg.Mode;
				// Board values go through SetNud because NumericUpDown throws when Value is set
				// outside Minimum..Maximum.
				SetNud(nudBaudRate, mbcV2.UsartCfg.BaudRate);
				SetNud(nudSlaveAddress, mbcV2.UsartCfg.SlaveAddress);

				lbUserROMSizeVal.Text = mbcV2.RomSize.ToString();

				cmbExt5VMode.SelectedIndex = (int)mbcV2.Ext5vMode;
			}
			else
			{
				grpBoard.Text = "Контроллер 5SMDC V1.X";

				grpUsart.Enabled = false;
				grpUserRom.Enabled = false;
				cmbExt5VMode.Enabled = false;
			}
		}

		/// <summary>
		/// Clamps into the control's range; for example, an address of 0 becomes 1 and 300 becomes
		/// 247.
		/// </summary>
		private void SetNud(NumericUpDown nud, decimal val)
		{
			if (val < nud.Minimum)
			{
				nud.Value = nud.Minimum;
			}
			else if (val > nud.Maximum)
			{
				nud.Value = nud.Maximum;
			}
			else
			{
				nud.Value = val;
			}
		}

		private void ReadGpio(MotorBoardBase mbc, byte gpioMode)
		{
			var gpio = mbc.ReadGpio();

			for (var i = 0; i < 8; i++)
			{
				_in[i].Checked = (gpio & (1 << i)) != 0;
				// The Write row is checked only for pins that read high and have their mode bit
				// set (OUT). For example, gpio 0x0F with mode 0x03 checks Write boxes 1 and 2.
				_out[i].Checked = (gpio & gpioMode & (1 << i)) != 0;
			}
		}

		private void RemoveAxisPages()
		{
			// The first page, the Board tab, is kept. The pages are copied with ToList so the
			// collection is not changed during the loop, and each removed page is disposed.
			foreach (var page in tabControl1.TabPages.Cast<TabPage>().Skip(1).ToList())
			{
				tabControl1.TabPages.Remove(page);
				page.Dispose();
			}
		}

		private void btnEnterBoot_Click(object sender, EventArgs e)
		{
			// Shows the firmware file dialog and passes its result into the shared update flow.
			EnterBootAndUpdate(() => dlgOpenFileFirmware.ShowDialog());
		}

		/// <summary>
		/// askFile shows the firmware file dialog; with the file name already set, a function that
		/// returns OK runs the same work.
		/// </summary>
		private void EnterBootAndUpdate(Func<DialogResult> askFile)
		{
			try
			{
				if (DialogResult.OK == askFile())
				{
					var mbc = _selectedBoard;
					if (mbc != null && mbc.IsOnline)
					{
						// The bootloader request is sent only to an online board; otherwise the
						// loop below just waits for a bootloader device to appear.
						mbc.EnterBootloader();
					}

					_isStopDfuWait = false;
					pbFirmwareLoad.Visible = true;
					pbFirmwareLoad.Style = ProgressBarStyle.Marquee;
					btnStopWaitDfu.Visible = true;
					lbMessage.Visible = true;
					lbMessage.ForeColor = ForeColor;
					btnEnterBoot.Enabled = false;

					UsbDeviceProperties usbDeviceProperties = null;

					try
					{
						lbMessage.Text = "Wait for connect...";
						while (true)
						{
							var list = new List<UsbDeviceProperties>();
							// GetUSBDevice is polled every 20 ms with the fixed pair of numbers
							// given. DoEvents keeps the window responsive so that Stop can set
							// _isStopDfuWait, and the return passes through both finally blocks,
							// which reset the controls.
							while (!USBClass.GetUSBDevice(1155u, 57105u, ref list, false))
							{
								Thread.Sleep(20);
								Application.DoEvents();

								if (_isStopDfuWait)
								{
									return;
								}

								list.Clear();
							}

							// The first matching device is accepted only when its device
							// description contains "DFU" or "Bootloader" and its bus description
							// contains "BOOTLOADER". These checks are case-sensitive; any other
							// device causes another pass.
							usbDeviceProperties = list[0];
							if (usbDeviceProperties.DeviceDescription.Contains("DFU")
								|| usbDeviceProperties.DeviceDescription.Contains("Bootloader"))
							{
								if (usbDeviceProperties.BusDescription.Contains("BOOTLOADER"))
								{
									break;
								}
							}

							// Not the bootloader yet: wait, pump messages and look at Stop as above.
							Thread.Sleep(20);
							Application.DoEvents();
							if (_isStopDfuWait)
							{
								return;
							}
						}
					}
					finally
					{
						// Hides the waiting marquee on every exit from the wait, including Stop
						// and exceptions.
						pbFirmwareLoad.Visible = false;
						pbFirmwareLoad.Style = ProgressBarStyle.Continuous;
						btnStopWaitDfu.Visible = false;
					}

					Cursor = Cursors.WaitCursor;

					var fwUpdate = new FirmwareUpdate();
					// Progress events drive the label and the bar while UpdateFirmware runs on the
					// UI thread.
					fwUpdate.FirmwareUpdateProgress += FirmwareUpdateFirmwareUpdateProgress;
					pbFirmwareLoad.Visible = true;

					// Sends the file chosen in the dialog to the device path found above; a null
					// device path is passed on unchanged.
					fwUpdate.UpdateFirmware(dlgOpenFileFirmware.FileName, usbDeviceProperties?.DevicePath);
					MessageBox.Show(this, "Done", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

					lbMessage.Visible = false;
					pbFirmwareLoad.Visible = false;
					if (mbc != null)
					{
						// Reloads the board's general data after the update.
						BindBoardGeneralData(mbc);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure, in the dialog, the wait or the update, is shown as a message, and
				// the finally block below restores the controls.
				MessageBox.Show(this, ex.Message);
			}
			finally
			{
				btnEnterBoot.Enabled = true;
				pbFirmwareLoad.Visible = false;
				btnStopWaitDfu.Visible = false;
				lbMessage.Visible = false;
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// DoEvents repaints during the blocking update. A failure turns the text dark red, and the
		/// next run resets it to ForeColor.
		/// </summary>
		private void FirmwareUpdateFirmwareUpdateProgress(object sender, FirmwareUpdateProgressEventArgs e)
		{
			lbMessage.Text = e.Message;
			pbFirmwareLoad.Value = e.Percentage;
			if (e.Failed)
			{
				lbMessage.ForeColor = Color.DarkRed;
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Packs eight checkboxes into a byte, with box 1 as bit 0, by shifting left from box 8
		/// down. For example, boxes 1 and 3 checked give 0b101, which is 5.
		/// </summary>
		private byte GetByte(CheckBox[] chks)
		{
			int val = 0;
			for (int i = 7; i >= 0; i--)
			{
				val = (val << 1) | (chks[i].Checked ? 1 : 0);
			}

			return (byte)val;
		}

		private void btnSetGpioMode_Click(object sender, EventArgs e)
		{
			var mbc = _selectedBoard;
			if (mbc != null && mbc.IsOnline)
			{
				mbc.SetGpioMode(GetByte(_mode));
			}
		}

		private void btnReadGpio_Click(object sender, EventArgs e)
		{
			if (_selectedBoard == null)
				return;

			var mode = _selectedBoard.GetGpioMode();
			ReadGpio(_selectedBoard, mode);
		}

		private void btnWriteGpio_Click(object sender, EventArgs e)
		{
			var mbc = _selectedBoard;
			if (mbc != null && mbc.IsOnline)
			{
				// Writes the Write row, then reads mode and pins back so that the State row shows
				// what the board now holds.
				mbc.WriteGpio(0xFF, GetByte(_out));
				var mode = _selectedBoard.GetGpioMode();
				ReadGpio(_selectedBoard, mode);
			}
		}

		private void cbExt5V_CheckedChanged(object sender, EventArgs e)
		{
			var mbc = _selectedBoard;
			// Ignored while BindPowerData is setting the box from board data.
			if (mbc != null && mbc.IsOnline && !_isLoading)
			{
				mbc.SetExt5V(cbExt5V.Checked);
			}
		}

		private void btnSaveToBoard_Click(object sender, EventArgs e)
		{
			SaveConfigToBoard();
		}

		/// <summary>
		/// V1 boards receive ID, name and every motor config. V2 boards receive the UI's USART and
		/// 5V values through SetBoardConfig. V2 axis tabs then commit their edits, and SaveConfig
		/// runs for any online board.
		/// </summary>
		private void SaveConfigToBoard()
		{
			var mbc = _selectedBoard;

			if (mbc != null && mbc.IsOnline)
			{
				var mbc1 = mbc as MotorBoardRentatorV1;
				if (mbc1 != null)
				{
					mbc1.SetBoardId(tbBoardId.Text);
					mbc1.SetBoardName(tbBoardName.Text);
					// The axis configs, e.g. just loaded from a file, go to the board too.
					foreach (MotorRentatorV1 motor in mbc1.Motors.Values)
					{
						motor.SetConfig();
					}
				}

				var mbc2 = mbc as MotorBoardRentatorV2;
				if (mbc2 != null)
				{
					mbc2.BoardName = tbBoardName.Text;
					mbc2.BoardId = tbBoardId.Text;

					mbc2.UsartCfg.Parity = (UsartParity)cmbParity.SelectedIndex;
					// The control ranges, 1..247 for the address and 10..1000000 for the baud
					// rate, fit these casts.
					mbc2.UsartCfg.SlaveAddress = (byte)nudSlaveAddress.Value;
					mbc2.UsartCfg.BaudRate = (uint)nudBaudRate.Value;
					mbc2.UsartCfg.Mode = (ushort)cmbUsartMode.SelectedIndex;
					mbc2.Ext5vMode = (Ext5vMode)cmbExt5VMode.SelectedIndex;
					mbc2.SetBoardConfig();
				}

				foreach (TabPage page in tabControl1.TabPages)
				{
					// Only V2 axis controls have CommitConfig; V1 tabs find no match and are
					// skipped.
					var axisTab = page.Controls.OfType<UcAxisControlV2>().FirstOrDefault();
					if (axisTab != null)
					{
						axisTab.CommitConfig();
					}
				}

				mbc.SaveConfig();
			}
		}

		private void btnSaveCfg_Click(object sender, EventArgs e)
		{
			var selectedBoard = _selectedBoard;
			if (selectedBoard == null)
			{
				return;
			}

			if (dlgSaveFileCfg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			// V1 boards save as XML and V2 boards as JSON, whatever extension the user picks.
			var mbc1 = selectedBoard as MotorBoardRentatorV1;
			if (mbc1 != null)
			{
				SaveConfigV1(mbc1);
				return;
			}

			var mbc2 = selectedBoard as MotorBoardRentatorV2;
			if (mbc2 != null)
			{
				SaveConfigV2(mbc2);
			}
		}

		/// <summary>
		/// Builds a "Board" section plus one section per axis, named by AxisId. Every AxisConfigV1
		/// property except AxisIdx is written with invariant culture, so 1.5 is stored as "1.5" on
		/// any PC, and LoadConfigV1 reads the same names back.
		/// </summary>
		private void SaveConfigV1(MotorBoardRentatorV1 mbc)
		{
			try
			{
				var extCfg = new ExtConfig();
				var section = new ExtConfigSection
				{
					Name = "Board"
				};
				section.Parameters.Add(new ExtConfigParam("Id", tbBoardId.Text));
				section.Parameters.Add(new ExtConfigParam("Name", tbBoardName.Text));
				section.Parameters.Add(new ExtConfigParam("HwVersion", "5SMDCV1"));
				extCfg.Sections.Add(section);

				var props = typeof(AxisConfigV1).GetProperties();
				foreach (var item in mbc.Motors)
				{
					var axisId = item.Key;
					var rentator = (MotorRentatorV1)item.Value;

					var sectionCfg = new ExtConfigSection
					{
						Name = axisId.ToString()
					};
					foreach (var prop in props)
					{
						object val = prop.GetValue(rentator.Config, null);
						var name = prop.Name;
						if (name == "AxisIdx")
						{
							continue;
						}

						sectionCfg.Parameters.Add(new ExtConfigParam(name, Convert.ToString(val, CultureInfo.InvariantCulture)));
					}
					extCfg.Sections.Add(sectionCfg);
				}
				var xmlSerializer = new XmlSerializer(extCfg.GetType());
				if (File.Exists(dlgSaveFileCfg.FileName))
				{
					File.Delete(dlgSaveFileCfg.FileName);
				}
				using (var xmlWriter = XmlWriter.Create(dlgSaveFileCfg.FileName, new XmlWriterSettings() { Indent = true }))
				{
					xmlSerializer.Serialize(xmlWriter, extCfg);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Combines UI values for the board and USART with each motor's live Config, for axes
		/// 1..MotorCount.
		/// </summary>
		private void SaveConfigV2(MotorBoardRentatorV2 mbc)
		{
			try
			{
				var cfg = new Config5SmdcV2
				{
					HwVersion = "5SMDCV2",
					Name = tbBoardName.Text,
					Id = tbBoardId.Text,
					Usart = new Config5SmdcV2.UsartCfg
					{
						Address = (byte)nudSlaveAddress.Value,
						BaudRate = (int)nudBaudRate.Value,
						Parity = (UsartParity)cmbParity.SelectedIndex,
						Mode = (ushort)cmbUsartMode.SelectedIndex
					},
					Motors = new List<AxisConfigV2>(mbc.MotorCount)
				};

				for (int i = 0; i < mbc.MotorCount; i++)
				{
					var rentator = (MotorRentatorV2)mbc.Motors[(AxisId)(i + 1)];
					cfg.Motors.Add(rentator.Config);
				}

				var srl = new JsonSerializer();

				// Disposing the JsonTextWriter also closes the StreamWriter and the file stream
				// from OpenFile.
				using (var writer = new JsonTextWriter(new StreamWriter(dlgSaveFileCfg.OpenFile())))
				{
					// Float NaN and Infinity are written as quoted strings so the file stays valid
					// JSON.
					writer.FloatFormatHandling = FloatFormatHandling.String;
					writer.Formatting = Newtonsoft.Json.Formatting.Indented;
					srl.Serialize(writer, cfg);
					writer.Flush();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnLoadCfg_Click(object sender, EventArgs e)
		{
			if (_selectedBoard == null)
			{
				return;
			}

			if (dlgOpenFileCfg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			LoadConfigFile();
		}

		private void LoadConfigFile()
		{
			// On a V2 board only a .json extension, in any case, takes the JSON path. That path
			// skips the hardware-version check and the prompt to write to the board. Every other
			// file is read as XML, and so is every file on a V1 board, whose settings SaveConfigV1
			// writes as XML whatever the extension.
			var ext = Path.GetExtension(dlgOpenFileCfg.FileName)?.ToLower();
			if (ext == ".json" && !(_selectedBoard is MotorBoardRentatorV1))
			{
				var srl = new JsonSerializer();

				try
				{
					using (var reader = new JsonTextReader(new StreamReader(dlgOpenFileCfg.OpenFile())))
					{
						var cfg = srl.Deserialize<Config5SmdcV2>(reader);
						LoadConfigV2Js(cfg);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return;
			}

			// XML path: the file must have a "Board" section whose HwVersion matches the selected
			// board type before any value is applied.
			ExtConfig extConfig = null;

			try
			{
				var xmlSerializer = new XmlSerializer(typeof(ExtConfig));
				using (var textReader = File.OpenText(dlgOpenFileCfg.FileName))
				using (var xmlReader = XmlReader.Create(textReader))
				{
					extConfig = (ExtConfig)xmlSerializer.Deserialize(xmlReader);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var boardSection = extConfig["Board"];
			if (boardSection == null)
			{
				MessageBox.Show(this, "Файл с настройками испорчен.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			var hwVersionAttr = boardSection["HwVersion"];

			//OLD config doesn't store HwVersion entry
			// so we treat null as v1.x 
			var isV1 = string.IsNullOrWhiteSpace(hwVersionAttr) || hwVersionAttr == "5SMDCV1";

			// A V1 board rejects any file whose tag is not V1. A V2 board needs exactly "5SMDCV2",
			// so an old file without a tag is rejected there.
			var isV2 = hwVersionAttr == "5SMDCV2";

			if (_selectedBoard is MotorBoardRentatorV1 && !isV1)
			{
				MessageBox.Show(this, "Настройки не предназначены для контроллеров 5SMDCV1", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (_selectedBoard is MotorBoardRentatorV2 && !isV2)
			{
				MessageBox.Show(this, "Настройки не предназначены для контроллеров 5SMDCV2", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (isV1)
			{
				LoadConfigV1(extConfig);
			}
			else if (isV2)
			{
				LoadConfigV2(extConfig);
			}
			else
			{
				MessageBox.Show(this, "Файл с настройками испорчен.", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Values loaded from XML are shown in the UI first; Yes writes them to the board at
			// once through SaveConfigToBoard.
			var dr = MessageBox.Show(this, "Загрузить настройки в плату прямо сейчас?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == DialogResult.Yes)
			{
				SaveConfigToBoard();
			}
		}

		/// <summary>
		/// Parity values beyond the combo items fall back to index 0. Axis configs are matched by
		/// AxisIdx, configs for axes the board lacks are ignored, and every V2 tab then rebinds.
		/// </summary>
		private void LoadConfigV2Js(Config5SmdcV2 cfg)
		{
			try
			{
				tbBoardId.Text = cfg.Id;
				tbBoardName.Text = cfg.Name;
				cmbParity.SelectedIndex = 0;
				if ((int)cfg.Usart.Parity < cmbParity.Items.Count)
				{
					cmbParity.SelectedIndex = (int)cfg.Usart.Parity;
				}
				nudSlaveAddress.Value = cfg.Usart.Address;
				nudBaudRate.Value = cfg.Usart.BaudRate;
				cmbUsartMode.SelectedIndex = cfg.Usart.Mode;

				foreach (var axisConfig in cfg.Motors)
				{
					if (_selectedBoard.Motors.ContainsKey(axisConfig.AxisIdx))
					{
						var rentator = (MotorRentatorV2)_selectedBoard.Motors[axisConfig.AxisIdx];
						rentator.Config.Assign(axisConfig);
					}
				}

				foreach (TabPage page in tabControl1.TabPages)
				{
					// The Board tab's first control is not an axis control, so the cast gives null
					// and that tab is skipped.
					var ucAxisControl2 = page.Controls[0] as UcAxisControlV2;
					ucAxisControl2?.BindConfig();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Missing or unparsable board values fall back to parity index 0, address 1 and baud
		/// 115200. Axis sections are looked up by AxisId name, enums are parsed by name ignoring
		/// case, and other values are converted with invariant culture, so "2.5" becomes 2.5 on any
		/// PC.
		/// </summary>
		private void LoadConfigV2(ExtConfig cfg)
		{
			try
			{
				var boardSection = cfg["Board"];
				if (boardSection != null)
				{
					tbBoardId.Text = boardSection["Id"];
					tbBoardName.Text = boardSection["Name"];

					cmbParity.SelectedIndex = 0;
					// Case-sensitive parse; a missing key fails the parse and keeps the default.
					if (Enum.TryParse(boardSection["UsartParity"], false, out UsartParity parity))
					{
						cmbParity.SelectedIndex = (int)parity;
					}

					nudSlaveAddress.Value = 1;
					if (byte.TryParse(boardSection["UsartSlaveAddress"], out byte addr))
					{
						nudSlaveAddress.Value = addr;
					}

					nudBaudRate.Value = 115200;
					if (int.TryParse(boardSection["UsartBaudRate"], out int speed))
					{
						nudBaudRate.Value = speed;
					}
				}

				var props = typeof(AxisConfigV2).GetProperties();
				foreach (var item in _selectedBoard.Motors)
				{
					var axisId = item.Key.ToString();

					var rentator = (MotorRentatorV2)item.Value;

					var axisSection = cfg[axisId];
					if (axisSection != null)
					{
						foreach (var prop in props)
						{
							if (prop.Name == "AxisIdx")
							{
								continue;
							}

							var val = axisSection[prop.Name];
							if (val != null)
							{
								var value = prop.PropertyType.IsEnum
									? Enum.Parse(prop.PropertyType, val, true)
									: Convert.ChangeType(val, prop.PropertyType, CultureInfo.InvariantCulture);

								prop.SetValue(rentator.Config, value, null);
							}
						}
					}
				}

				foreach (TabPage page in tabControl1.TabPages)
				{
					var ucAxisControl2 = page.Controls[0] as UcAxisControlV2;
					ucAxisControl2?.BindConfig();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same lookup and conversion as LoadConfigV2, but for V1 axes and without USART values.
		/// </summary>
		private void LoadConfigV1(ExtConfig cfg)
		{
			try
			{
				var boardSection = cfg["Board"];
				if (boardSection != null)
				{
					tbBoardId.Text = boardSection["Id"];
					tbBoardName.Text = boardSection["Name"];
				}

				var props = typeof(AxisConfigV1).GetProperties();
				foreach (var item in _selectedBoard.Motors)
				{
					var axisId = item.Key.ToString();

					var rentator = (MotorRentatorV1)item.Value;

					var axisSection = cfg[axisId];
					if (axisSection != null)
					{
						foreach (var prop in props)
						{
							if (prop.Name == "AxisIdx")
							{
								continue;
							}

							var val = axisSection[prop.Name];
							if (val != null)
							{
								var value = prop.PropertyType.IsEnum
									? Enum.Parse(prop.PropertyType, val, true)
									: Convert.ChangeType(val, prop.PropertyType, CultureInfo.InvariantCulture);

								prop.SetValue(rentator.Config, value, null);
							}
						}
					}
				}

				foreach (TabPage page in tabControl1.TabPages)
				{
					var ucAxisControl1 = page.Controls[0] as UcAxisControlV1;
					ucAxisControl1?.BindConfig();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnStopWaitDfu_Click(object sender, EventArgs e)
		{
			// Sets the flag only; the wait loop sees it after its next 20 ms sleep.
			_isStopDfuWait = true;
		}

		private void btnReadRom_Click(object sender, EventArgs e)
		{
			ReadUserRomData(0, 5120);
		}

		/// <summary>
		/// Reads size bytes in 249-byte chunks. For 5120, 20 full chunks fill offsets 0..4979, then
		/// a 140-byte remainder follows at 4980. It returns null when the board is offline or any
		/// ReadRom returns false, and throws for sizes outside 1..5120.
		/// </summary>
		public byte[] ReadUserRomData(ushort address, int size)
		{
			var board = (MotorBoardRentatorV2)_selectedBoard;
			if (board == null || !board.IsOnline)
			{
				return null;
			}

			int maxLen = 5120;
			byte step = 249;
			if (size <= 0 || size > maxLen)
			{
				throw new ArgumentOutOfRangeException("size", string.Format("must be >= 0 & <= {0}", maxLen));
			}

			var n = size / step;
			var len = size % step;

			var result = new byte[size];

			for (int i = 0; i < n; i++)
			{
				if (!board.ReadRom(address, result, i * step, step))
				{
					return null;
				}

				// The board address moves forward by the same amount as the buffer offset, so the
				// two stay in step.
				address += step;
			}

			if (len != 0)
			{
				var offset = n * step;
				if (!board.ReadRom(address, result, offset, (byte)len))
				{
					return null;
				}
			}

			return result;
		}

		private void btnWriteRom_Click(object sender, EventArgs e)
		{
			var board = (MotorBoardRentatorV2)_selectedBoard;
			if (board == null || !board.IsOnline)
			{
				return;
			}

			var text = "Testing user ROM";

			var data = Encoding.ASCII.GetBytes(text);

			// Writes the ASCII bytes of the fixed text at ROM address 0; the length, 16 here, is
			// cast to byte.
			board.WriteRom(0, data, 0, (byte)data.Length);
		}
	}
}
