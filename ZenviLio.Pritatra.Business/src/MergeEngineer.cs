/*
 * Copies one project's data into another. StartMerge first passes both EngineerInfo objects to
 * frmProjectInfo.MergeEngineerInfo. It then reads every row of UserTableInfo, OriginalRecord,
 * LibraryEnginnering, ESignature, EngineerSet, Checkout, TableCADImage and UserFolder from the
 * source database, in that order, and saves each through its business class bound to the
 * destination database. MergeFinished is raised once all of these are copied; an exception along
 * the way propagates before the event fires.
 */
using System;
using System.Data;
using System.Linq;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Business
{
    public class MergeEngineer
    {
        public event EventHandler MergeFinished;

        public void StartMerge(EngineerInfo sourceEngineer, EngineerInfo destEngineer, UserRightType UserRight)
        {
            frmProjectInfo frmEngineer = new frmProjectInfo(UserRight);
            frmEngineer.MergeEngineerInfo(sourceEngineer,destEngineer);

            DataTable dt = (sourceEngineer.IDBDatafile).Query("select * from UserTableInfo");
            foreach (DataRow dr in dt.Rows)
            {
                UserTableInfo userTable = new UserTableInfo(destEngineer.IDBDatafile,dr);
                userTable.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from OriginalRecord");
            foreach (DataRow dr in dt.Rows)
            {
                OriginalRecord originalTable = new OriginalRecord(destEngineer.IDBDatafile, dr);
                originalTable.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from LibraryEnginnering");
            foreach (DataRow dr in dt.Rows)
            {
                LibraryEnginnering library = new LibraryEnginnering(destEngineer.IDBDatafile, dr);
                // Library links and checkout rows are re-stamped with the destination EngineerID,
                // while rows of the other tables keep their source values.
                library.EngineerID = destEngineer.EngineerID;
                library.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from ESignature");
            foreach (DataRow dr in dt.Rows)
            {
                ZenviLio.Pritatra.Business.ESignature signature = new ZenviLio.Pritatra.Business.ESignature(destEngineer.IDBDatafile, dr);
                signature.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from EngineerSet");
            foreach (DataRow dr in dt.Rows)
            {
                EngineerSet engineerSet = new EngineerSet(destEngineer.IDBDatafile, dr);
                // Save inserts, so the destination EngineerSet table gains rows, while
                // EngineerSet.Load reads only its first row.
                engineerSet.Save();
            }

            dt = sourceEngineer.IDBDatafile.Query("select * from Checkout");
            foreach (DataRow dr in dt.Rows)
            {
                // The row constructor unpacks the blob into Stream, but Save writes
                // TempletTableObject as read, so the stored bytes are copied unchanged; CheckoutID
                // also keeps its source value.
                Checkout row = new Checkout(dr,destEngineer.IDBDatafile);
                row.EngineerID = destEngineer.EngineerID;
                row.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from TableCADImage");
            foreach (DataRow dr in dt.Rows)
            {
                TableCADImage tableCADImage = new TableCADImage(dr, destEngineer.IDBDatafile);
                tableCADImage.Save();
            }

            dt = (sourceEngineer.IDBDatafile).Query("select * from UserFolder");
            foreach (DataRow dr in dt.Rows)
            {
                UserFolder userFolder = new UserFolder(dr, destEngineer.IDBDatafile);
                userFolder.Save();
            }

            // The null-conditional call raises nothing when no handler is attached.
            MergeFinished?.Invoke(this, EventArgs.Empty);
        }
    }
}
