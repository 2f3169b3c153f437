/*
 * Ends a match by closing and disposing the home form and any result form, clearing their shared
 * references, forcing a garbage collection and resetting MyModule.bool_start.
 */
using InteractiveAnsweringSystem;
using System;

namespace InteractiveAnsweringSystem
{
    public class PublicClass
    {
        public static void OverMatch()
        {
            // Frm_home is used without a null check, so it must be set when this runs.
            PublicVar.Frm_home.Close();
            PublicVar.Frm_home.Dispose();
            if (PublicVar.Frm_result!=null) 
            {
                PublicVar.Frm_result.Close();
                PublicVar.Frm_result.Dispose();
                PublicVar.Frm_result = null;
            }
            PublicVar.Frm_home = null;
            GC.Collect();
            MyProject.MyModule.bool_start = false;
        }
    }
}
