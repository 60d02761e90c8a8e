#pragma warning disable 1591

namespace JW.SDK.v3.NetFramework48.Properties {
    
    
    internal partial class Resources {
        
        internal static string Text0501 {
            get {
                return ResourceManager.GetString("Text0501", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0502 {
            get {
                return ResourceManager.GetString("Text0502", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0503 {
            get {
                return ResourceManager.GetString("Text0503", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0504 {
            get {
                return ResourceManager.GetString("Text0504", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0505 {
            get {
                return ResourceManager.GetString("Text0505", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0506 {
            get {
                return ResourceManager.GetString("Text0506", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0507 {
            get {
                return ResourceManager.GetString("Text0507", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0508 {
            get {
                return ResourceManager.GetString("Text0508", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0509 {
            get {
                return ResourceManager.GetString("Text0509", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0510 {
            get {
                return ResourceManager.GetString("Text0510", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0511 {
            get {
                return ResourceManager.GetString("Text0511", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0512 {
            get {
                return ResourceManager.GetString("Text0512", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0513 {
            get {
                return ResourceManager.GetString("Text0513", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0514 {
            get {
                return ResourceManager.GetString("Text0514", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0515 {
            get {
                return ResourceManager.GetString("Text0515", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0516 {
            get {
                return ResourceManager.GetString("Text0516", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0517 {
            get {
                return ResourceManager.GetString("Text0517", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0518 {
            get {
                return ResourceManager.GetString("Text0518", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0519 {
            get {
                return ResourceManager.GetString("Text0519", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0520 {
            get {
                return ResourceManager.GetString("Text0520", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0521 {
            get {
                return ResourceManager.GetString("Text0521", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0522 {
            get {
                return ResourceManager.GetString("Text0522", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0523 {
            get {
                return ResourceManager.GetString("Text0523", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0524 {
            get {
                return ResourceManager.GetString("Text0524", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0525 {
            get {
                return ResourceManager.GetString("Text0525", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0526 {
            get {
                return ResourceManager.GetString("Text0526", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0527 {
            get {
                return ResourceManager.GetString("Text0527", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0528 {
            get {
                return ResourceManager.GetString("Text0528", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0529 {
            get {
                return ResourceManager.GetString("Text0529", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0530 {
            get {
                return ResourceManager.GetString("Text0530", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0531 {
            get {
                return ResourceManager.GetString("Text0531", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0532 {
            get {
                return ResourceManager.GetString("Text0532", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0533 {
            get {
                return ResourceManager.GetString("Text0533", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0534 {
            get {
                return ResourceManager.GetString("Text0534", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0535 {
            get {
                return ResourceManager.GetString("Text0535", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0536 {
            get {
                return ResourceManager.GetString("Text0536", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0537 {
            get {
                return ResourceManager.GetString("Text0537", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0538 {
            get {
                return ResourceManager.GetString("Text0538", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0539 {
            get {
                return ResourceManager.GetString("Text0539", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0540 {
            get {
                return ResourceManager.GetString("Text0540", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0541 {
            get {
                return ResourceManager.GetString("Text0541", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0542 {
            get {
                return ResourceManager.GetString("Text0542", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0543 {
            get {
                return ResourceManager.GetString("Text0543", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0544 {
            get {
                return ResourceManager.GetString("Text0544", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0545 {
            get {
                return ResourceManager.GetString("Text0545", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0546 {
            get {
                return ResourceManager.GetString("Text0546", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0547 {
            get {
                return ResourceManager.GetString("Text0547", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0548 {
            get {
                return ResourceManager.GetString("Text0548", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0549 {
            get {
                return ResourceManager.GetString("Text0549", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0550 {
            get {
                return ResourceManager.GetString("Text0550", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0551 {
            get {
                return ResourceManager.GetString("Text0551", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0552 {
            get {
                return ResourceManager.GetString("Text0552", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0553 {
            get {
                return ResourceManager.GetString("Text0553", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0554 {
            get {
                return ResourceManager.GetString("Text0554", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0555 {
            get {
                return ResourceManager.GetString("Text0555", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0556 {
            get {
                return ResourceManager.GetString("Text0556", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0557 {
            get {
                return ResourceManager.GetString("Text0557", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0558 {
            get {
                return ResourceManager.GetString("Text0558", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0559 {
            get {
                return ResourceManager.GetString("Text0559", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0560 {
            get {
                return ResourceManager.GetString("Text0560", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0561 {
            get {
                return ResourceManager.GetString("Text0561", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0562 {
            get {
                return ResourceManager.GetString("Text0562", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0563 {
            get {
                return ResourceManager.GetString("Text0563", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0564 {
            get {
                return ResourceManager.GetString("Text0564", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0565 {
            get {
                return ResourceManager.GetString("Text0565", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0566 {
            get {
                return ResourceManager.GetString("Text0566", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0567 {
            get {
                return ResourceManager.GetString("Text0567", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0568 {
            get {
                return ResourceManager.GetString("Text0568", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0569 {
            get {
                return ResourceManager.GetString("Text0569", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0570 {
            get {
                return ResourceManager.GetString("Text0570", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0571 {
            get {
                return ResourceManager.GetString("Text0571", RvdtFkO0GlJ);
            }
        }
        
        internal static string Text0572 {
            get {
                return ResourceManager.GetString("Text0572", RvdtFkO0GlJ);
            }
        }
    }
}
