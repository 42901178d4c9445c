/*
 * Lets a manager create, edit, rename and delete print batches from a fixed menu of buttons, with
 * each handler opening modal dialogs in turn. Create and rename loop on an on-screen keyboard
 * until the name is non-empty and unique or the user backs out. Edit, rename and delete first pick
 * a batch with a selector dialog, then hand it to a batch-edit dialog, the keyboard or a yes/no
 * prompt. Each dialog's result and value are read before it is disposed. After a change, the
 * handlers call EnableButtons so the buttons match the number of batches that now exist, and the
 * keyboard layout follows the primary language.
 */
using System;
using System.Windows.Forms;
using Resco.Controls.MessageBox;
using LandeLio;

namespace LandeLio
{
    public partial class FormBatchOptions : Form
    {
        private bool returnToFormMain = false;  //Indicates whether we wish to redraw the selected tab on the Main Form when we return there.  This is not required if our batch options are on the setup tab.

        public bool ReturnToFormMain
        {
            get { return returnToFormMain; }
        }

        public FormBatchOptions()
        {
            // Controls must exist before styling and captions are applied, so InitializeComponent
            // runs first; EnableButtons at the end sets the initial button states from the current
            // batch count.
            InitializeComponent();

            //Init style for form and buttons
            FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
            FMStyle.Init(uiButtonCreateBatch);
            FMStyle.Init(uiButtonEditBatch);
            FMStyle.Init(uiButtonRenameBatch);
            FMStyle.Init(uiButtonDeleteBatch);
            FMStyle.Init(uiButtonReturn);

            LoadStrings();

            EnableButtons();
        }

        /// <summary>
        /// Replaces the designer's fixed English captions with localized strings looked up through
        /// LS.
        /// </summary>
        private void LoadStrings()
        {
            //Set text for all UI elements
            uiLabelFormHeader.Text = LS.Get(LS.Str.BatchPrintingOptions);
            uiButtonCreateBatch.Text = LS.Get(LS.Str.CreateBatch);
            uiButtonEditBatch.Text = LS.Get(LS.Str.EditBatch);
            uiButtonRenameBatch.Text = LS.Get(LS.Str.RenameBatch);
            uiButtonDeleteBatch.Text = LS.Get(LS.Str.DeleteBatch);
            uiButtonReturn.Text = LS.Get(LS.Str.Return);
        }

        private void uiButtonCreateBatch_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            string batchName = string.Empty;
            DialogResult Result;

            //Get new batch name
            while (true)
            {
                // A fresh keyboard is built on each pass because it is disposed at the end of that
                // pass; names typed here are limited to 20 characters.
                FormKeyboard keyboard = new FormKeyboard();
                keyboard.UseManagerBackgroundGradient = true;
                keyboard.Header = LS.Get(LS.Str.NewBatchName);
                keyboard.Value = "";
                keyboard.MaxLen = 20;
                keyboard.Layout = DetermineKeyboardLayout();
                keyboard.ShowDialog();
                Result = keyboard.DialogResult;
                batchName = keyboard.Value;
                // Leading and trailing spaces are removed, so a name made only of spaces counts as
                // empty below.
                batchName = batchName.Trim();
                keyboard.Dispose();

                if (Result != DialogResult.OK)
                {
                    // Cancelling the keyboard leaves without creating anything and without
                    // refreshing the buttons.
                    return;
                }
                else
                {
                    if (batchName == string.Empty)
                    {
                        // After the message, the loop shows the keyboard again with an empty
                        // value.
                        MessageBoxEx.Show(LS.Get(LS.Str.BatchNameRequired));
                    }
                    else if (Batches.UniqueBatchName(batchName) == false)
                    {
                        //If batch name already exists ask if user wants to open the existing batch
                        string ExistingName = Batches.GetBatch(batchName).Name;
                        string[] buttons = { LS.Get(LS.Str.Yes), LS.Get(LS.Str.No) };
                        string TheMessage = string.Format(LS.Get(LS.Str.EditExistingBatch), ExistingName);
                        // Localized strings carry a literal backslash-n pair, which is turned into
                        // a real line break for the message box.
                        TheMessage = TheMessage.Replace(@"\n", "\n");
                        // Yes opens the existing batch; No falls through, and the loop asks for
                        // another name.
                        if (MessageBoxEx.ShowYesCancel(TheMessage, true, buttons))
                        {
                            //Allow the user to add jobs to the existing batch and then abandon any changes
                            FormBatchEdit batchEdit = new FormBatchEdit();
                            // The stored name from GetBatch is used for the header and the lookup,
                            // rather than the text the user typed.
                            batchEdit.Header = ExistingName;
                            batchEdit.BatchName = ExistingName;
                            batchEdit.ShowDialog();
                            batchEdit.Dispose();

                            // An existing batch left with no jobs after editing is removed.
                            if (Batches.GetBatch(batchName).JobCount == 0)
                                Batches.Delete(batchName);
                            EnableButtons();
                            return;
                        }
                    }
                    else
                    {
                        // Only a non-empty name that passes UniqueBatchName leaves the loop and
                        // goes on to create the batch.
                        break;
                    }
                }
            }

            // The batch is created before editing; if the user cancels or adds no jobs, the check
            // below removes it again, so this path leaves no empty batch behind.
            Batches.NewBatch(batchName);

            //Add jobs to the new batch
            FormBatchEdit ThisBatchEdit = new FormBatchEdit();
            ThisBatchEdit.Header = batchName;
            ThisBatchEdit.BatchName = batchName;
            ThisBatchEdit.ShowDialog();
            // The editor's result is captured here because the form is disposed on the next line.
            bool userCanceled = (ThisBatchEdit.FMDialogResult == FMDialogResult.Cancel);
            ThisBatchEdit.Dispose();

            if (userCanceled || Batches.GetBatch(batchName).JobCount == 0)
                Batches.Delete(batchName);

            EnableButtons();
        }

        private void uiButtonEditBatch_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormBatchSelect batchSelect = new FormBatchSelect();
            batchSelect.Header = LS.Get(LS.Str.EditBatch);
            batchSelect.FMBackground = FMStyle.FMBackground.Manager;
            batchSelect.ShowDialog();

            // Both the result and the chosen name are captured before the selector is disposed.
            bool userOK = (batchSelect.FMDialogResult == FMDialogResult.OK);

            string batchName = batchSelect.BatchName;
            batchSelect.Dispose();

            if (userOK)
            {
                FormBatchEdit thisBatchEdit = new FormBatchEdit();
                thisBatchEdit.Header = batchName;
                thisBatchEdit.BatchName = batchName;
                thisBatchEdit.ShowDialog();
                thisBatchEdit.Dispose();

                // A batch edited down to zero jobs is deleted, whatever result the editor
                // returned.
                if (Batches.GetBatch(batchName).JobCount == 0)
                    Batches.Delete(batchName);
            }

            EnableButtons();
        }

        private void uiButtonRenameBatch_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormBatchSelect batchSelect = new FormBatchSelect();
            batchSelect.Header = LS.Get(LS.Str.RenameBatch);
            batchSelect.FMBackground = FMStyle.FMBackground.Manager;
            batchSelect.ShowDialog();

            bool userOK = (batchSelect.FMDialogResult == FMDialogResult.OK);

            string batchName = batchSelect.BatchName;
            batchSelect.Dispose();

            if (userOK)
            {
                while (true)
                {
                    FormKeyboard keyboard = new FormKeyboard();
                    keyboard.UseManagerBackgroundGradient = true;
                    keyboard.Header = LS.Get(LS.Str.NewBatchName);
                    // The keyboard starts with the current name so the user can change it rather
                    // than retype it.
                    keyboard.Value = batchName;
                    keyboard.MaxLen = 20;
                    keyboard.Layout = DetermineKeyboardLayout();
                    keyboard.ShowDialog();
                    DialogResult Result = keyboard.DialogResult;
                    string tempbatchName = keyboard.Value;
                    keyboard.Dispose();

                    if (Result == DialogResult.OK)
                    {
                        // The value is compared untrimmed, so only a completely empty entry is
                        // rejected here; a name made of spaces goes on to the uniqueness check.
                        if (tempbatchName == string.Empty)
                        {
                            MessageBoxEx.Show(LS.Get(LS.Str.BatchNameRequired));
                        }
                        else
                        {
                            if (Batches.UniqueBatchName(tempbatchName))
                            {
                                // Only a unique new name renames the batch and ends the loop; a
                                // taken name shows the ExistingBatch message and asks again.
                                Batches.Rename(batchName, tempbatchName);
                                break;
                            }
                            else
                            {
                                MessageBoxEx.Show(string.Format(LS.Get(LS.Str.ExistingBatch), tempbatchName));
                            }
                        }
                    }
                    else
                    {
                        // Cancelling the keyboard leaves the batch under its old name.
                        break;
                    }
                }
            }

            EnableButtons();
        }

        private void uiButtonDeleteBatch_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            FormBatchSelect batchSelect = new FormBatchSelect();
            batchSelect.Header = LS.Get(LS.Str.DeleteBatch);
            batchSelect.FMBackground = FMStyle.FMBackground.Manager;
            batchSelect.ShowDialog();
            string batchName = batchSelect.BatchName;
            bool userOK = (batchSelect.FMDialogResult == FMDialogResult.OK);

            batchSelect.Dispose();

            if (userOK)
            {
                string[] buttons = { LS.Get(LS.Str.Yes), LS.Get(LS.Str.No) };
                string TheMessage = string.Format(LS.Get(LS.Str.AreYouSureYouWantToDeleteBatch), batchName);
                TheMessage = TheMessage.Replace(@"\n", "\n");

                // Yes deletes the batch; No returns at once and skips EnableButtons, since the
                // batch count has not changed.
                if (MessageBoxEx.ShowYesCancel(TheMessage, true, buttons))
                {
                    Batches.Delete(batchName);
                }
                else
                {
                    return;
                }
            }

            EnableButtons();
        }

        private void uiButtonReturn_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void EnableButtons()
        {
            // Create stays enabled while fewer than 21 batches exist: at 20 it is enabled, and the
            // new batch makes 21, which disables it. Edit, rename and delete need at least one
            // batch.
            uiButtonCreateBatch.Enabled = (Batches.Count < 21) ? true : false;
            uiButtonEditBatch.Enabled = (Batches.Count > 0) ? true : false;
            uiButtonRenameBatch.Enabled = (Batches.Count > 0) ? true : false;
            uiButtonDeleteBatch.Enabled = (Batches.Count > 0) ? true : false;
        }

        private FormKeyboard.KeyboardLayout DetermineKeyboardLayout()
        {
            // The primary language file name is compared case-insensitively, so "ZH-CN" also
            // matches; simplified Chinese, traditional Chinese and French get their own layouts,
            // and every other language gets the default.
            if (string.Compare(LS.LangFileName(LS.Selector.Primary), "zh-cn", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanChineseSimplified;
            }
            else if (string.Compare(LS.LangFileName(LS.Selector.Primary), "zh-tw", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanChineseTraditional;
            }
            else if (string.Compare(LS.LangFileName(LS.Selector.Primary), "fr-fr", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanAZERTY;
            }
            else
            {
                return FormKeyboard.KeyboardLayout.GardevanDefault;
            }
        }
    }
}
