// JaldeRel.Properties.Resources: the images and the icon the program reads from its resources.
// The art is not in the repository, so every image and the icon are BLANK PLACEHOLDERS of a size that
// fits their use; each property hands back a new object, as a generated resource class does.
using System;
using System.Drawing;

namespace JaldeRel.Properties
{
    internal class Resources
    {
        /// <summary>
        /// A transparent bitmap of the given size stands in for the missing picture.
        /// </summary>
        private static Bitmap BlankBitmap(int nWidth, int nHeight)
        {
            return new Bitmap(nWidth, nHeight);
        }

        /// <summary>
        /// Window and tray icon: a blank 32x32 icon.
        /// </summary>
        internal static Icon BlockRansom
        {
            get
            {
                return Icon.FromHandle(BlankBitmap(32, 32).GetHicon());
            }
        }

        // Page strip images of the main form's page views.
        internal static Bitmap pv_intro { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_intro_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_ransom_main { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_ransom_main_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_main { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_main_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_change_password { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_change_password_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_option { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_option_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_purchase { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_purchase_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_exit { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_exit_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_current_policy { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_current_policy_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_edit_policy { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_edit_policy_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_log { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_log_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_to_home { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_to_home_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_initial { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_initial_select { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_open_folder { get { return BlankBitmap(32, 32); } }
        internal static Bitmap pv_backup_open_folder_select { get { return BlankBitmap(32, 32); } }

        // Toolbar button images.
        internal static Bitmap tb_add_item_enable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_add_item_disable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_delete_item_enable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_delete_item_disable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_select_all_enable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_select_all_disable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_apply_enable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_apply_disable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_cancel_enable { get { return BlankBitmap(32, 32); } }
        internal static Bitmap tb_cancel_disable { get { return BlankBitmap(32, 32); } }

        // Per-language pictures of frmNotify (stretched into its 458x220 picture box).
        internal static Bitmap backup_de { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_en { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_es { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_fr { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_hi { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_ja { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_ko { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_nl { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_ptPT { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_ru { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_tr { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_zhCN { get { return BlankBitmap(458, 220); } }
        internal static Bitmap backup_zhTW { get { return BlankBitmap(458, 220); } }

        // Drop hint shown on the empty grids.
        internal static Bitmap DragDrop { get { return BlankBitmap(64, 64); } }

        // Home button image.
        internal static Bitmap back_click { get { return BlankBitmap(32, 32); } }

        // Check mark drawn in the grids.
        internal static Bitmap Checked { get { return BlankBitmap(16, 16); } }
    }
}
