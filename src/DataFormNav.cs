/*
 * Declares paired getters and setters for a message, criteria text, the GoBackU and GoBackI flags,
 * inserting and new-row flags, and a cell position held as a Point.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MediaTracker
{
    interface DataFormNav
    {
        void SetMessage(string message);
        void SetCriteria(string criteria);
        void SetGoBackU(bool goBackU);
        void SetGoBackI(bool goBackI);
        void SetInserting(bool Inserting);
        void SetNewRowMode(bool NewRowMode);
        void SetCellNum(Point CellNum);
        string GetMessage();
        string GetCriteria();
        bool GetGoBackU();
        bool GetGoBackI();
        bool GetInserting();
        bool GetNewRowMode();
        Point GetCellNum();
    }
}
