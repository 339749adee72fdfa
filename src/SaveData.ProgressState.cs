/*
 * These small state holders push export progress into SaveData's progressBar and statusLabel. Each
 * keeps the owning form, either directly or through a parent object, plus the count or subject to
 * show. A caller sets the fields and then calls the method, which touches WinForms controls and so
 * has to run on the form's UI thread. ProgressBar throws when Value exceeds Maximum, so a maximum
 * holder's method has to run before value updates with larger counts.
 */
#pragma warning disable
namespace WelraVia {
	using System.Windows.Forms;

	public partial class SaveData : System.Windows.Forms.Form {
	
	
		private sealed partial class ProgressTicker {
			/// <summary>
			/// The shared export state, which supplies the form and the subject shown after the
			/// count.
			/// </summary>
			public SaveData.TaskExportState Host;
			public int rowCount;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void RefreshProgress() {
				Host.Owner.progressBar.Value = rowCount;
				// The label shows a StringTable entry, the count, a second entry and then the
				// subject.
				Host.Owner.statusLabel.Text = StringTable.Decryptor.GetString(9598) + rowCount.ToString() + StringTable.Decryptor.GetString(9632) + Host.subject;
			}
		}

		private sealed class TaskExportState {
			public SaveData Owner;
			public string subject;
		}

		private sealed class CalendarExportState {
			public int totalcountitems;
			public SaveData Owner;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyMaximum() {
				Owner.progressBar.Maximum = totalcountitems;
			}
		}

		private sealed class CalendarRowState {
			/// <summary>
			/// Parent supplies only the form, and this label shows the count without a subject.
			/// </summary>
			public SaveData.CalendarExportState Parent;
			public int rowCount;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyCount() {
				Parent.Owner.progressBar.Value = rowCount;
				Parent.Owner.statusLabel.Text = StringTable.Decryptor.GetString(9598) + rowCount.ToString();
			}
		}

		private sealed class ItemCountSetter {
			public int totalcountitems;
			public SaveData Owner;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyMaximum() {
				Owner.progressBar.Maximum = totalcountitems;
			}
		}

		private sealed class CountLabelUpdater {
			public SaveData.ItemCountSetter Parent;
			public int rowCount;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyLabel() {
				Parent.Owner.statusLabel.Text = StringTable.Decryptor.GetString(39268) + rowCount.ToString();
				Parent.Owner.progressBar.Value = rowCount;
			}
		}

		private sealed class CollectionMaximumSetter {
			public Domino.NotesViewEntryCollection notesViewCollection;
			public SaveData Owner;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ComputeMaximum() {
				// Collections of 100 or fewer keep a maximum of 100, so 40 entries give 100 while
				// 250 entries give 250.
				if (notesViewCollection.Count > 100) {
					Owner.progressBar.Maximum = notesViewCollection.Count;
					return;
				}
				Owner.progressBar.Maximum = 100;
			}
		}

		/// <summary>
		/// The count lives in its own object, so an updater reads the value current at the moment
		/// ApplyStatus runs.
		/// </summary>
		private sealed class RowCounter {
			public int rowCount;
		}

		private sealed class SubjectProgressUpdater {
			public SaveData.RowCounter Counter;
			public SaveData.CollectionMaximumSetter Source;
			public string subject;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public void ApplyStatus() {
				Source.Owner.statusLabel.Text = StringTable.Decryptor.GetString(8012) + subject;
				Source.Owner.progressBar.Value = Counter.rowCount;
			}
		}

	}

}
