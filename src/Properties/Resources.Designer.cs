namespace GAMENET3.Properties
{
    using System.Drawing;
    using System.Resources;

    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GAMENET3.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap add_new_plus_user_icon__icon_search_engine_32
        {
            get { return (Bitmap)ResourceManager.GetObject("add_new_plus_user_icon__icon_search_engine_32"); }
        }

        internal static Bitmap Edit_Male_User_icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Edit_Male_User_icon"); }
        }

        internal static Bitmap remove_male_user_256
        {
            get { return (Bitmap)ResourceManager.GetObject("remove_male_user_256"); }
        }

        internal static Bitmap bulk_delete_user_png_image_1845
        {
            get { return (Bitmap)ResourceManager.GetObject("bulk_delete_user_png_image_1845"); }
        }

        internal static Bitmap delete_xxl
        {
            get { return (Bitmap)ResourceManager.GetObject("delete_xxl"); }
        }
    }
}
