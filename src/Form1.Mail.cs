/*
 * Loads mail from a Notes view into message headers and the message list, and handles folder and
 * message selection in the form. Selecting a tree node matches its path against the known folders,
 * resets the shared header and MAPI lists and the cancel flag, then starts a background worker for
 * the load. LoadMessagesFromView walks the view's entries, decodes each Body, reads the address
 * and date fields, extracts attachments to disk and adds one header per entry. Its UI updates go
 * through Invoke when it runs off the UI thread. GetItemText, SaveFileFromMsg and ConvertRtf are
 * small helpers.
 */
using Aspose.Email.Mapi;
using Domino;
using MarkupConverter;
using MRG.Controls.UI;
using BrightIdeasSoftware;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WelraVia
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Builds one clsMessageHeader per view entry, numbered from 1, and appends it to
		/// filteredHeaders and the list view as it goes. Stopping midway keeps every header added
		/// so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadMessagesFromView(string notesView)
		{
			try
			{
				// A new list is made rather than clearing the old one, so any code still holding
				// the previous list keeps its contents.
				if (this.filteredHeaders.Count > 0)
				{
					this.filteredHeaders = new List<clsMessageHeader>();
				}
				if (this.notesDatabase != null)
				{
					NotesView view = this.notesDatabase.GetView(notesView);
					List<AttachmentList> attachments = new List<AttachmentList>();
					NotesViewEntryCollection allEntries = view.AllEntries;
					// Controls may only be touched on the UI thread, so the work is marshalled
					// through folderTree when this runs on a worker. The progress maximum and Stop
					// button are set only for views with more than 100 entries.
					if (this.folderTree.InvokeRequired)
					{
						this.folderTree.Invoke(new MethodInvoker(() =>
						{
							if (allEntries.Count > 100)
							{
								this.progressBar.Maximum = allEntries.Count;
								this.stopButton.Visible = true;
							}
						}));
					}
					else if (allEntries.Count > 100)
					{
						this.progressBar.Maximum = allEntries.Count;
						this.stopButton.Visible = true;
					}
					// View entries are 1-based. num also serves as the header number, the progress
					// value and the suffix of the attachment folder.
					int num = 1;
					while (num <= allEntries.Count)
					{
						// The cancel flag is checked once per entry, so the entry being read
						// always finishes before the loop stops.
						if (this.isCancelRequested)
						{
							break;
						}
						string htmlBody = string.Empty;
						string plainBody = string.Empty;
						string htmlText = string.Empty;
						// The body is read in its own try, so a failing body leaves both bodies
						// empty while the header fields below are still read.
						try
						{
							NotesViewEntry entry = allEntries.GetNthEntry(num);
							if (entry != null)
							{
								NotesDocument document = entry.Document;
								NotesItem firstItem = document.GetFirstItem("Body");
								string plainText = string.Empty;
								if (firstItem != null)
								{
									NotesMIMEEntity mimeEntity = firstItem.GetMIMEEntity();
									if (mimeEntity != null)
									{
										// A multipart body is read part by part. Any other
										// type is read as a single part.
										if (mimeEntity.ContentType.ToLower().ToString() != "multipart")
										{
											// 8bit parts pass through DecodeBase64Text before use. Other
											// encodings are taken as they are.
											if (mimeEntity.Encoding.ToString() == "8bit")
											{
												try
												{
													if (mimeEntity.ContentSubType.ToLower().ToString() != "plain")
													{
														if (mimeEntity.ContentSubType.ToLower().ToString() == "html")
														{
															string contentAsText = mimeEntity.ContentAsText;
															htmlText = string.Concat(htmlText, this.DecodeBase64Text(contentAsText));
														}
													}
													else
													{
														string str = mimeEntity.ContentAsText;
														str = this.DecodeBase64Text(str);
														str = str.Replace("–", "-");
														// Joins words broken across lines with a hyphen:
														// "exam-" followed by a newline and "ple" becomes
														// "example".
														str = str.Replace("-" + Environment.NewLine, "");
														plainText = string.Concat(plainText, str);
													}
												}
												catch (Exception exception)
												{
												}
											}
											else
											{
												try
												{
													if (mimeEntity.ContentSubType.ToLower().ToString() != "plain")
													{
														if (mimeEntity.ContentSubType.ToLower().ToString() == "html")
														{
															htmlText = string.Concat(htmlText, mimeEntity.ContentAsText);
														}
													}
													else
													{
														// Unlike the 8bit branch, this assigns rather than
														// appends, and the text gets no dash replacement.
														plainText = mimeEntity.ContentAsText;
													}
												}
												catch (Exception exception1)
												{
												}
											}
											if (plainText == null)
											{
												plainText = firstItem.Text;
											}
										}
										else
										{
											NotesMIMEEntity next = null;
											// Walks the MIME tree depth first: the first child,
											// else the next sibling, else the parent's next
											// sibling. Only one level is climbed back up, so the
											// walk ends when that parent has no further sibling.
											for (NotesMIMEEntity i = mimeEntity.GetFirstChildEntity(); i != null; i = next)
											{
												if (i.Encoding.ToString() == "8bit")
												{
													if (i.ContentSubType.ToLower().ToString() == "plain")
													{
														string contentAsText1 = i.ContentAsText;
														contentAsText1 = this.DecodeBase64Text(contentAsText1);
														contentAsText1 = contentAsText1.Replace("–", "-");
														contentAsText1 = contentAsText1.Replace("-" + Environment.NewLine, "");
														plainText = string.Concat(plainText, contentAsText1);
													}
													else if (i.ContentSubType.ToLower().ToString() == "html")
													{
														string str1 = i.ContentAsText;
														htmlText = string.Concat(htmlText, this.DecodeBase64Text(str1));
													}
												}
												else if (i.ContentSubType.ToLower().ToString() == "plain")
												{
													string contentAsText2 = i.ContentAsText;
													contentAsText2 = contentAsText2.Replace("–", "-");
													contentAsText2 = contentAsText2.Replace("-" + Environment.NewLine, "");
													plainText = string.Concat(plainText, contentAsText2);
												}
												else if (i.ContentSubType.ToLower().ToString() == "html")
												{
													htmlText = string.Concat(htmlText, i.ContentAsText);
												}
												next = i.GetFirstChildEntity();
												if (next == null)
												{
													next = i.GetNextSibling();
													if (next == null)
													{
														next = i.GetParentEntity();
														if (next != null)
														{
															next = next.GetNextSibling();
														}
													}
												}
											}
										}
									}
									else
									{
										try
										{
											// A Body with no MIME entity (rich text) uses its
											// Text. A failure leaves the HTML text empty.
											htmlText = firstItem.Text;
										}
										catch
										{
										}
									}
									plainBody = plainText;
									htmlBody = htmlText;
								}
							}
							entry = null;
						}
						catch (Exception exception2)
						{
						}
						// The entry is fetched again for the header fields, so a body failure
						// above does not lose the subject, addresses or date.
						NotesViewEntry nthEntry = allEntries.GetNthEntry(num);
						string subject = "";
						string to = "";
						string cc = "";
						string bcc = "";
						string from = "";
						string date = "";
						string attachmentNames = "";
						if (nthEntry != null)
						{
							try
							{
								NotesDocument document = nthEntry.Document;
								// Each field takes only the first value of its item, so a To list
								// with several names gives just the first.
								subject = Form1.GetItemText(document.GetItemValue("Subject"));
								to = Form1.GetItemText(document.GetItemValue("To"));
								cc = Form1.GetItemText(document.GetItemValue("CC"));
								bcc = Form1.GetItemText(document.GetItemValue("BCC"));
								from = Form1.GetItemText(document.GetItemValue("From"));
								date = Form1.GetItemText(document.GetItemValue("PostedDate"));
								try
								{
									// For senders containing this fixed substring, the address is
									// taken from the first angle brackets and cut at the first
									// semicolon: "A B <x@y;z>" gives "x@y". If no match is found,
									// the sender becomes empty.
									if (from.Contains("Daewook "))
									{
										Regex regex = new Regex("<(.*?)>");
										Match match = regex.Match(from);
										from = match.Groups[1].ToString();
										if (from.Contains(";"))
										{
											string[] strArrays = Regex.Split(from, ";");
											from = strArrays[0];
										}
									}
								}
								catch
								{
								}
								// PostedDate can be missing, for example on unsent mail, so
								// LocalSentTime is used in its place.
								if (date == "" || date == null)
								{
									date = Form1.GetItemText(document.GetItemValue("LocalSentTime"));
								}
								attachmentNames = "";
								// Reset for each entry, so attachments are never carried over from
								// the previous message.
								attachments = new List<AttachmentList>();
								if (document.HasEmbedded)
								{
									Array items = (Array)document.Items;
									foreach (NotesItem notesItem in items)
									{
										// Only items named $FILE describe attachments. The first
										// element of their Values is the stored file name.
										if (!notesItem.Name.Equals("$FILE"))
										{
											continue;
										}
										object values = notesItem.Values;
										attachmentNames = string.Concat(attachmentNames, ((Array)values).GetValue(0).ToString(), ";");
										string storedName = ((Array)values).GetValue(0).ToString();
										// Directory parts of the stored name are dropped, so the
										// file is written directly into the message's folder.
										// Empty names and "." or ".." are skipped.
										string attachmentFileName = Path.GetFileName(storedName);
										if (string.IsNullOrEmpty(attachmentFileName) || attachmentFileName == "." || attachmentFileName == "..")
										{
											continue;
										}
										// The folder name is attachmentBasePath with the number
										// appended and no separator. For example, a base of
										// "C:\att\" and entry 7 give "C:\att\7", so the base must
										// end with a separator.
										string folderPath = string.Concat(this.attachmentBasePath, num.ToString());
										Directory.CreateDirectory(folderPath);
										string filePath = string.Concat(folderPath, "\\", attachmentFileName);
										AttachmentList attachment = new AttachmentList()
										{
											fileName = storedName,
											filepath = filePath
										};
										attachments.Add(attachment);
										// The file is extracted by the name as stored, not by the
										// trimmed name, and is written to the trimmed path.
										document.GetAttachment(((Array)values).GetValue(0).ToString()).ExtractFile(filePath);
									}
								}
							}
							catch (Exception exception3)
							{
							}
						}
						nthEntry = null;
						clsMessageHeader mailNode = new clsMessageHeader()
						{
							no = num,
							szFrom = from,
							szTo = to,
							szCc = cc,
							szBcc = bcc,
							szSubject = subject,
							htmlbody = htmlBody,
							plainbody = plainBody,
							szDate = date,
							szTYPE = "IPM.Note"
						};
						// "R" marks a header whose attachments are already on disk. "NONE" marks a
						// header without any.
						if (attachments.Count > 0)
						{
							mailNode.szATTSTAT = "R";
							mailNode.List_Attachment = attachments;
						}
						else
						{
							mailNode.szATTSTAT = "NONE";
						}
						this.filteredHeaders.Add(mailNode);
						// The list, status and progress are updated after every entry, so messages
						// appear while the view is still being read.
						if (this.folderTree.InvokeRequired)
						{
							this.folderTree.Invoke(new MethodInvoker(() =>
							{
								this.messageListView.AddObject(mailNode);
								this.statusLabel.Text = "Reading : " + subject;
								this.progressBar.Value = num;
							}));
						}
						else
						{
							this.messageListView.AddObject(mailNode);
							this.statusLabel.Text = "Reading : " + subject;
							this.progressBar.Value = num;
						}
						num++;
					}
				}
			}
			catch (Exception exception4)
			{
				// Failures outside the inner tries, such as a missing view, end the load and are
				// shown to the user.
				MessageBox.Show(exception4.Message.ToString());
			}
		}

		/// <summary>
		/// Notes item values arrive as an object array, and only the first element's text is
		/// returned. Null gives an empty string, but an empty array throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetItemText(object value)
		{
			string str;
			if (value != null)
			{
				value.GetType();
				str = ((object[])value)[0].ToString();
			}
			else
			{
				str = string.Empty;
			}
			return str;
		}

		/// <summary>
		/// Resets the shared state for the chosen folder and starts a background load. Nothing
		/// happens if no folder matches the node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFolderSelected(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Clears any earlier Stop request so it does not end the new load at once.
				this.isCancelRequested = false;
				TreeNode selectedNode = this.folderTree.SelectedNode;
				string fullPath = "";
				this.currentViewName = "";
				fullPath = selectedNode.FullPath;
				// Removes the source file path from the tree path so it can be compared with folder
				// paths. Those have their "Archive_Box\", "Mailbox\" and "Bookmark\" prefixes
				// removed, so "Mailbox\Inbox" matches a node whose path ends in "Inbox".
				this.selectedFolderPath = fullPath.Replace(string.Concat(this.sourceFilePath, "\\"), "");
				// The second Replace covers the root node, whose path equals the source path
				// without a trailing separator.
				this.selectedFolderPath = this.selectedFolderPath.Replace(this.sourceFilePath, "");
				this.currentFolder = null;
				// The first folder with a matching path wins. Later duplicates are ignored.
				foreach (FolderList folderList in this.folders)
				{
					string str = folderList.folderpath;
					str = str.Replace("Archive_Box\\", "");
					str = str.Replace("Mailbox\\", "");
					str = str.Replace("Bookmark\\", "");
					if (str != this.selectedFolderPath)
					{
						continue;
					}
					this.currentFolder = folderList;
					break;
				}
				if (this.currentFolder != null)
				{
					this.messageListView.ClearObjects();
					this.folderClass = this.currentFolder.type;
					this.filteredHeaders = new List<clsMessageHeader>();
					this.mapiMessages = new List<MapiMessage>();
					// Loading runs on a worker thread so the form stays responsive. No completion
					// handler is attached.
					BackgroundWorker _worker1 = new BackgroundWorker();
					_worker1.DoWork += new DoWorkEventHandler(this.OnFolderLoadWork);
					_worker1.RunWorkerAsync();
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message.ToString(), this.product.pd_title);
			}
		}

		/// <summary>
		/// FileMode.Create overwrites any existing file. Any exception is written to the console
		/// and reported as false rather than rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SaveFileFromMsg(string filePath, byte[] dataBytes)
		{
			bool flag;
			try
			{
				using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
				{
					fileStream.Write(dataBytes, 0, dataBytes.Length);
				}
			}
			catch (Exception exception)
			{
				Console.WriteLine("Exception caught in process: {0}", exception.ToString());
				flag = false;
				return flag;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ConvertRtf(string rtf)
		{
			// A new converter is created for each call, so no converter state is kept between
			// messages.
			return (new MarkupConverter1()).ConvertRtfToHtml(rtf);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMessageSelected(object sender, EventArgs e)
		{
			// Ignores clicks that leave nothing selected. The cast below throws if the list holds
			// any other kind of object.
			object selectedObject = this.messageListView.SelectedObject;
			if (selectedObject == null)
			{
				return;
			}
			clsMessageHeader _clsMessageHeader = (clsMessageHeader)selectedObject;
			if (_clsMessageHeader != null)
			{
				this.ShowMessageDetails(_clsMessageHeader);
			}
		}
	}
}
