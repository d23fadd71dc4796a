/*
 * A dialog restores the program's Access (.mdb) database from a backup folder chosen by the user.
 * With cBIsServer ticked, bOK_Click runs CheckVersion and then ConnectPassword on the backup file.
 * It saves a copy of the live database, empties every live table named in the backup except Users,
 * and re-inserts each backup table's rows. It then writes back the Dir1–Dir5 and PicDir values
 * read beforehand. Otherwise it checks the password, overwrites the live file with the backup,
 * refreshes the picture folder and writes the saved directory values back. Both paths end by
 * calling Utils.RestartApp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataAccess;
using EasyPassword.Tools;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyPassword.Backup
{
	/// <summary>
	/// The form's fields are the designer controls; InitializeComponent builds them and wires the
	/// three button handlers and the Load handler.
	/// </summary>
	public class RestoreForm : LocalForm
	{
		/// <summary>
		/// Holds designer components; Dispose releases it only when disposing and non-null.
		/// </summary>
		private IContainer components;

		private GroupBox gB1;

		private Button bSelectDirectory;

		private Button bOK;

		private Button bCancel;

		private TextBox tBDirectory;

		private Label label2;

		private FolderBrowserDialog fBD;

		/// <summary>
		/// Decides which branch bOK_Click takes, and which file name and password are used; it
		/// stays hidden unless RestoreForm_Load shows it.
		/// </summary>
		private CheckBox cBIsServer;

		public RestoreForm()
		{
			InitializeComponent();
		}

		private void bSelectDirectory_Click(object sender, EventArgs e)
		{
			if (fBD.ShowDialog() == DialogResult.OK)
			{
				tBDirectory.Text = fBD.SelectedPath;
				// Makes the path end in a separator, e.g. "D:\Backup" becomes "D:\Backup\";
				// Path.Combine later works with either form.
				if (tBDirectory.Text[tBDirectory.Text.Length - 1] != '\\')
				{
					tBDirectory.Text += "\\";
				}
			}
		}

		/// <summary>
		/// Returns true only when the backup's admin row holds the fixed value in both password
		/// columns, or when RestorePassForm, given the stored values, closes with OK. Any open or
		/// read error shows a message and returns false.
		/// </summary>
		private bool ConnectPassword(string fileName)
		{
			string adminPassword = "";
			string adminPassword2 = "";
			string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPass;
			// Unticked uses Spec.DBPass; ticked uses Spec.DBPassServer, or Spec.DBPassClient when
			// Spec.IsServer, matching the file name bOK_Click picks.
			if (cBIsServer.Checked)
			{
				connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassServer;
				if (Spec.IsServer)
				{
					connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassClient;
				}
			}
			OleDbConnection connection = new OleDbConnection(connectionString);
			try
			{
				connection.Open();
				OleDbDataReader reader = new OleDbCommand("Select UserPassword,UserPassword2 from Users where UserName='admin'", connection).ExecuteReader();
				// The result of Read is not checked; with no admin row the column reads throw and
				// land in the catch as a format error.
				reader.Read();
				adminPassword = reader["UserPassword"].ToString().Trim();
				adminPassword2 = reader["UserPassword2"].ToString().Trim();
				reader.Close();
				connection.Close();
				if (adminPassword == "f4d781d7133bf0748c898988995aad91835ea46c" && adminPassword2 == "f4d781d7133bf0748c898988995aad91835ea46c")
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				connection.Close();
				// Exception text containing "ole" in any case is shown as a missing-driver
				// message; anything else as a bad file format.
				if (ex.Message.ToLower().Contains("ole"))
				{
					MessageBoxFa.Show("沒有安裝 OleDB 驅動程式, 無法使用 MS Office 產生報表, 請詢問軟體開發商!", "錯誤");
				}
				else
				{
					MessageBoxFa.Show("檔案格式錯誤, 無法還原資料庫", "錯誤");
				}
				return false;
			}
			// Reached when the stored values differ from the fixed one; the user must answer
			// RestorePassForm.
			RestorePassForm restorePassForm = new RestorePassForm(adminPassword, adminPassword2);
			if (restorePassForm.ShowDialog() == DialogResult.OK)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when the backup's Info Description parses to a version equal to the
		/// running assembly's. Newer and older backups each show their own message and return
		/// false.
		/// </summary>
		private bool CheckVersion(string fileName)
		{
			string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassServer;
			if (Spec.IsServer)
			{
				connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassClient;
			}
			OleDbConnection connection = new OleDbConnection(connectionString);
			try
			{
				connection.Open();
				OleDbCommand command = new OleDbCommand("Select Description From Info Where Id=1", connection);
				// A file that does not open, or a null or unparsable Description, throws into the
				// catch and is reported as an unknown file format.
				System.Version backupVersion = new System.Version((string)command.ExecuteScalar());
				System.Version programVersion = Assembly.GetExecutingAssembly().GetName().Version;
				if (programVersion.CompareTo(backupVersion) < 0)
				{
					connection.Close();
					MessageBoxFa.Show("備份檔版本[" + backupVersion.ToString() + "]高於軟體版本[" + programVersion.ToString() + "]\r\n請先更新軟體後再進行備份檔還原動作", "提示訊息", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return false;
				}
				if (programVersion.CompareTo(backupVersion) > 0)
				{
					connection.Close();
					MessageBoxFa.Show("現在軟體版本[" + programVersion.ToString() + "]高於備份檔版本[" + backupVersion.ToString() + "]\r\n請先聯絡開發商更新備份檔版本後再進行備份檔還原動作", "提示訊息", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
					return false;
				}
			}
			catch
			{
				connection.Close();
				MessageBoxFa.Show("不明確的檔案格式", "提示訊息", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
				return false;
			}
			finally
			{
				// Runs after every branch, including the returns; a second Close on an already
				// closed connection does nothing.
				connection.Close();
			}
			return true;
		}

		private void bOK_Click(object sender, EventArgs e)
		{
			if (cBIsServer.Checked)
			{
				// File name follows the same server/client choice as the password in CheckVersion
				// and ConnectPassword.
				string fileName = Path.Combine(tBDirectory.Text, Spec.DBNameServer + ".mdb");
				if (Spec.IsServer)
				{
					fileName = Path.Combine(tBDirectory.Text, Spec.DBNameClient + ".mdb");
				}
				if (!File.Exists(fileName))
				{
					MessageBoxFa.Show("檔案不存在", "提示訊息");
				}
				else
				{
					// The version check comes first, so a mismatched file never reaches the
					// password prompt.
					if (!CheckVersion(fileName))
					{
						return;
					}
					if (!ConnectPassword(fileName))
					{
						return;
					}
					ProgressForm progressForm = new ProgressForm();
					// The returned path is what the catch block copies back over the live database
					// if any later step throws.
					string preRestoreCopy = Utils.CopyDB(Utils.CopyDBTypes.Restore, "Restore");
					OleDbConnection backupConnection = null;
					try
					{
						Utils.OpenConnection();
						// The directory settings are read from the live Info row before the delete
						// loop, which may empty Info along with the other tables.
						OleDbDataReader reader = new OleDbCommand("select Dir1,Dir2,Dir3,Dir4,Dir5,PicDir from Info where Id=1", DbHelper.ServerConnection).ExecuteReader();
						reader.Read();
						string dir1 = reader["Dir1"].ToString();
						string dir2 = reader["Dir2"].ToString();
						string dir3 = reader["Dir3"].ToString();
						string dir4 = reader["Dir4"].ToString();
						string dir5 = reader["Dir5"].ToString();
						string picDir = reader["PicDir"].ToString();
						reader.Close();
						DbHelper.ServerConnection.Close();
						string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassServer;
						if (Spec.IsServer)
						{
							connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Database Password=" + Spec.DBPassClient;
						}
						backupConnection = new OleDbConnection(connectionString);
						// Table names come from the backup file, so live tables absent from the
						// backup are neither cleared nor filled.
						List<string> myTables = DbHelper.GetTableNames(backupConnection);
						// One step for the delete pass, one per copied table, one for the Info
						// update.
						progressForm.ProgressMax = myTables.Count + 2;
						progressForm.Show();
						Utils.OpenConnection();
						foreach (string item in myTables)
						{
							if (item != "Users")
							{
								// Users is skipped here and in the copy loop, so the live accounts
								// survive the restore.
								DbHelper.ExecuteCommand("Delete From [" + item + "]");
							}
						}
						DbHelper.ServerConnection.Close();
						progressForm.IncreaseProgress();
						OleDbCommand backupCommand = new OleDbCommand();
						backupCommand.Connection = backupConnection;
						OleDbCommand liveCommand = new OleDbCommand();
						liveCommand.Connection = DbHelper.ServerConnection;
						backupConnection.Open();
						Utils.OpenConnection();
						for (int i = 0; i < myTables.Count; i++)
						{
							if (myTables[i] != "Users")
							{
								DataSet dataSet = new DataSet();
								string selectSql = "Select * from [" + myTables[i] + "]";
								backupCommand.CommandText = selectSql;
								OleDbDataAdapter backupAdapter = new OleDbDataAdapter(backupCommand);
								backupAdapter.Fill(dataSet);
								backupAdapter.Dispose();
								liveCommand.CommandText = selectSql;
								OleDbDataAdapter liveAdapter = new OleDbDataAdapter(liveCommand);
								// The builder supplies the INSERT command that Update uses; a
								// failure to build an update command, for example on a table
								// without a key, is ignored.
								OleDbCommandBuilder commandBuilder = new OleDbCommandBuilder(liveAdapter);
								try
								{
									liveAdapter.UpdateCommand = commandBuilder.GetUpdateCommand(true);
								}
								catch
								{
								}
								foreach (DataRow row in dataSet.Tables[0].Rows)
								{
									// Fill leaves rows Unchanged, so Update would write nothing;
									// marking each row Added turns it into an INSERT into the
									// emptied live table.
									row.SetAdded();
								}
								liveAdapter.Update(dataSet.Tables[0]);
								liveAdapter.Dispose();
								progressForm.IncreaseProgress();
							}
						}
						backupConnection.Close();
						DbHelper.ServerConnection.Close();
						// Reopens the live connection to put the pre-restore directory values back
						// into Info.
						Utils.OpenConnection();
						OleDbCommand dir1Command = new OleDbCommand("Update Info Set Dir1=@Dir1 where Id=1", DbHelper.ServerConnection);
						dir1Command.Parameters.AddWithValue("@Dir1", dir1);
						dir1Command.ExecuteNonQuery();
						OleDbCommand dir2Command = new OleDbCommand("Update Info Set Dir2=@Dir2 where Id=2", DbHelper.ServerConnection);
						dir2Command.Parameters.AddWithValue("@Dir2", dir2);
						dir2Command.ExecuteNonQuery();
						OleDbCommand dir3Command = new OleDbCommand("Update Info Set Dir3=@Dir3 where Id=3", DbHelper.ServerConnection);
						dir3Command.Parameters.AddWithValue("@Dir3", dir3);
						dir3Command.ExecuteNonQuery();
						OleDbCommand dir45Command = new OleDbCommand("Update Info Set Dir4=@Dir4, Dir5=@Dir5 where Id=4", DbHelper.ServerConnection);
						dir45Command.Parameters.AddWithValue("@Dir4", dir4);
						dir45Command.Parameters.AddWithValue("@Dir5", dir5);
						dir45Command.ExecuteNonQuery();
						OleDbCommand picDirCommand = new OleDbCommand("Update Info Set PicDir=@PicDir where id=10", DbHelper.ServerConnection);
						picDirCommand.Parameters.AddWithValue("@PicDir", picDir);
						picDirCommand.ExecuteNonQuery();
						DbHelper.ServerConnection.Close();
						progressForm.IncreaseProgress();
						progressForm.Close();
						MessageBoxFa.Show("資料轉換還原完成, 系統將自動重新啟動!", "提示訊息");
						// A compaction failure is ignored so the restart still happens.
						try
						{
							Utils.CompactAccessDB();
						}
						catch
						{
						}
						Utils.RestartApp();
					}
					catch
					{
						progressForm.IncreaseProgress();
						progressForm.Close();
						DbHelper.ServerConnection.Close();
						backupConnection?.Close();
						// Overwrites the live file with the pre-restore copy, undoing any partial
						// deletes and inserts.
						File.Copy(preRestoreCopy, Path.Combine(Spec.CurrentDirectory, Spec.DBName + ".mdb"), true);
						MessageBoxFa.Show("還原資料庫發生錯誤!", "錯誤");
					}
				}
				return;
			}
			// Without the checkbox the backup must carry the live database's own name, and no
			// version check runs.
			string backupFileName = Path.Combine(tBDirectory.Text, Spec.DBName + ".mdb");
			if (!File.Exists(backupFileName))
			{
				MessageBoxFa.Show("檔案不存在!", "錯誤");
				return;
			}
			if (!ConnectPassword(backupFileName))
			{
				return;
			}
			try
			{
				Utils.OpenConnection();
				OleDbCommand command = new OleDbCommand("select Dir1,Dir2,Dir3,Dir4,Dir5,PicDir from Info where Id=1", DbHelper.ServerConnection);
				OleDbDataReader reader = command.ExecuteReader();
				reader.Read();
				string dir1 = reader["Dir1"].ToString();
				string dir2 = reader["Dir2"].ToString();
				string dir3 = reader["Dir3"].ToString();
				string dir4 = reader["Dir4"].ToString();
				string dir5 = reader["Dir5"].ToString();
				string picDir = reader["PicDir"].ToString();
				reader.Close();
				DbHelper.ServerConnection.Close();
				// Here the return value of CopyDB is not kept, so later errors do not copy
				// anything back.
				Utils.CopyDB(Utils.CopyDBTypes.Restore);
				string sourceFileName = Path.Combine(tBDirectory.Text, Spec.DBName + ".mdb");
				string destFileName = Path.Combine(Spec.CurrentDirectory, Spec.DBName + ".mdb");
				// Overwrites the live database file; from here on, Utils.OpenConnection works on
				// the restored data.
				File.Copy(sourceFileName, destFileName, true);
				// The picture folder is refreshed only when Spec.PicDir is set and the backup
				// folder has that subfolder. Existing top-level files are deleted first, and
				// failures to delete are ignored.
				if (Spec.PicDir != "" && Directory.Exists(Path.Combine(tBDirectory.Text, Spec.PicDir)))
				{
					string[] files = Directory.GetFiles(Path.Combine(Spec.CurrentDirectory, Spec.PicDir));
					foreach (string file in files)
					{
						try
						{
							File.Delete(file);
						}
						catch
						{
						}
					}
					Utils.CopyDirectory(Path.Combine(tBDirectory.Text, Spec.PicDir), Path.Combine(Spec.CurrentDirectory, Spec.PicDir));
				}
				Utils.OpenConnection();
				bool dictionariesFound = false;
				// The probe query only sets dictionariesFound. Any error, such as missing columns, is taken as
				// false.
				if (Spec.SoftwareGroup == ValdaLor.Classes.Constants.SoftwareGroups.Salary)
				{
					command = new OleDbCommand("Select * From Dictionaries Where Kind=XTL+SG OR Kind=DEH+XTL", DbHelper.ServerConnection);
					try
					{
						command.ExecuteReader().Close();
						dictionariesFound = true;
					}
					catch
					{
						dictionariesFound = false;
					}
				}
				// Either outcome writes the saved Dir1–Dir5 and PicDir values into the restored
				// file's Info rows.
				if (dictionariesFound)
				{
					command = new OleDbCommand("Update Info Set Dir1=@Dir1 where Id=1", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir1", dir1);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir2=@Dir2 where Id=2", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir2", dir2);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir3=@Dir3 where Id=3", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir3", dir3);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir4=@Dir4, Dir5=@Dir5 where Id=4", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir4", dir4);
					command.Parameters.AddWithValue("@Dir5", dir5);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set PicDir=@PicDir where id=10", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@PicDir", picDir);
					command.ExecuteNonQuery();
				}
				else
				{
					command = new OleDbCommand("Update Info Set Dir1=@Dir1 where Id=1", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir1", dir1);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir2=@Dir2 where Id=2", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir2", dir2);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir3=@Dir3 where Id=3", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir3", dir3);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set Dir4=@Dir4, Dir5=@Dir5 where Id=4", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@Dir4", dir4);
					command.Parameters.AddWithValue("@Dir5", dir5);
					command.ExecuteNonQuery();
					command = new OleDbCommand("Update Info Set PicDir=@PicDir where id=10", DbHelper.ServerConnection);
					command.Parameters.AddWithValue("@PicDir", picDir);
					command.ExecuteNonQuery();
				}
				DbHelper.ServerConnection.Close();
				MessageBoxFa.Show("資料轉換還原完成, 請關閉軟體!", "提示訊息");
				// Reached only after every update succeeds; any earlier throw goes to the catch,
				// which only shows an error.
				Utils.RestartApp();
			}
			catch
			{
				MessageBoxFa.Show("還原資料庫發生錯誤!", "錯誤");
			}
		}

		private void bCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void RestoreForm_Load(object sender, EventArgs e)
		{
			// The checkbox is offered only for these five software kinds; on a server install its
			// caption names the client side instead.
			if (Spec.Software == ValdaLor.Classes.Constants.Softwares.Accounting || Spec.Software == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Spec.Software == ValdaLor.Classes.Constants.Softwares.Inventory || Spec.Software == ValdaLor.Classes.Constants.Softwares.AS || Spec.Software == ValdaLor.Classes.Constants.Softwares.Guard)
			{
				cBIsServer.Visible = true;
				if (Spec.IsServer)
				{
					cBIsServer.Text = "客戶端";
				}
			}
		}

		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: cBIsServer starts hidden, the directory box defaults to "C:\", and
		/// Enter and Esc map to bOK and bCancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RestoreForm));
			gB1 = new GroupBox();
			cBIsServer = new CheckBox();
			tBDirectory = new TextBox();
			label2 = new Label();
			bSelectDirectory = new Button();
			bOK = new Button();
			bCancel = new Button();
			fBD = new FolderBrowserDialog();
			gB1.SuspendLayout();
			SuspendLayout();
			gB1.Controls.Add(cBIsServer);
			gB1.Controls.Add(tBDirectory);
			gB1.Controls.Add(label2);
			gB1.Controls.Add(bSelectDirectory);
			gB1.Location = new Point(12, 12);
			gB1.Name = "gB1";
			gB1.Size = new Size(360, 138);
			gB1.TabIndex = 0;
			gB1.TabStop = false;
			gB1.Text = "備份資料夾";
			cBIsServer.AutoSize = true;
			cBIsServer.Location = new Point(166, 100);
			cBIsServer.Name = "cBIsServer";
			cBIsServer.Size = new Size(172, 17);
			cBIsServer.TabIndex = 4;
			cBIsServer.Text = "伺服器端";
			cBIsServer.UseVisualStyleBackColor = true;
			cBIsServer.Visible = false;
			tBDirectory.AccessibleName = "Directory";
			tBDirectory.Location = new Point(123, 60);
			tBDirectory.Name = "tBDirectory";
			tBDirectory.RightToLeft = RightToLeft.No;
			tBDirectory.Size = new Size(215, 21);
			tBDirectory.TabIndex = 2;
			tBDirectory.Text = "C:\\";
			label2.AutoSize = true;
			label2.Location = new Point(128, 35);
			label2.Name = "label2";
			label2.Size = new Size(213, 13);
			label2.TabIndex = 1;
			label2.Text = "請選擇備份檔所在的資料夾";
			bSelectDirectory.Location = new Point(17, 58);
			bSelectDirectory.Name = "bSelectDirectory";
			bSelectDirectory.Size = new Size(100, 23);
			bSelectDirectory.TabIndex = 3;
			bSelectDirectory.Text = "選擇資料夾";
			bSelectDirectory.UseVisualStyleBackColor = true;
			bSelectDirectory.Click += new EventHandler(bSelectDirectory_Click);
			bOK.Location = new Point(166, 156);
			bOK.Name = "bOK";
			bOK.Size = new Size(100, 23);
			bOK.TabIndex = 1;
			bOK.Text = "確定";
			bOK.UseVisualStyleBackColor = true;
			bOK.Click += new EventHandler(bOK_Click);
			bCancel.DialogResult = DialogResult.Cancel;
			bCancel.Location = new Point(272, 156);
			bCancel.Name = "bCancel";
			bCancel.Size = new Size(100, 23);
			bCancel.TabIndex = 2;
			bCancel.Text = "取消";
			bCancel.UseVisualStyleBackColor = true;
			bCancel.Click += new EventHandler(bCancel_Click);
			AcceptButton = bOK;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			CancelButton = bCancel;
			ClientSize = new Size(384, 191);
			Controls.Add(bCancel);
			Controls.Add(bOK);
			Controls.Add(gB1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(400, 230);
			Name = "RestoreForm";
			Text = "還原資料庫";
			Load += new EventHandler(RestoreForm_Load);
			gB1.ResumeLayout(false);
			gB1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
