// Stand-in for the Database, View, Record and SummaryInfo objects of the Windows Installer
// automation interface (msi.dll). The package is read and written by libmsi (Debian package
// libmsi0, from msitools), the Windows Installer database engine ported from Wine, through its C API.
using System;
using System.Runtime.InteropServices;

namespace WindowsInstaller
{
    public class Database
    {
        internal IntPtr Handle;

        internal Database(IntPtr handle)
        {
            Handle = handle;
        }

        public View OpenView(string Sql)
        {
            IntPtr error;
            IntPtr query = LibMsi.libmsi_query_new(Handle, Sql, out error);
            LibMsi.ThrowOnError(query != IntPtr.Zero, error, "OpenView,Sql");
            return new View(query);
        }

        public void Commit()
        {
            IntPtr error;
            bool committed = LibMsi.libmsi_database_commit(Handle, out error);
            LibMsi.ThrowOnError(committed, error, "Commit");
        }

        public SummaryInfo get_SummaryInformation(int UpdateCount)
        {
            IntPtr error;
            IntPtr summary = LibMsi.libmsi_summary_info_new(Handle, (uint)UpdateCount, out error);
            LibMsi.ThrowOnError(summary != IntPtr.Zero, error, "SummaryInformation,UpdateCount");
            return new SummaryInfo(summary);
        }
    }

    public class View
    {
        internal IntPtr Handle;

        internal View(IntPtr handle)
        {
            Handle = handle;
        }

        public void Execute(Record Params)
        {
            IntPtr error;
            bool executed = LibMsi.libmsi_query_execute(Handle, Params == null ? IntPtr.Zero : Params.Handle, out error);
            LibMsi.ThrowOnError(executed, error, "Execute,Params");
        }

        /// <summary>
        /// Returns null after the last row.
        /// </summary>
        public Record Fetch()
        {
            IntPtr error;
            IntPtr record = LibMsi.libmsi_query_fetch(Handle, out error);
            LibMsi.FreeError(error);
            return record == IntPtr.Zero ? null : new Record(record);
        }

        public Record get_ColumnInfo(MsiColumnInfo Info)
        {
            IntPtr error;
            IntPtr record = LibMsi.libmsi_query_get_column_info(Handle, (int)Info, out error);
            LibMsi.ThrowOnError(record != IntPtr.Zero, error, "ColumnInfo,Info");
            return new Record(record);
        }

        /// <summary>
        /// libmsi has no call to modify a fetched row, so every mode fails as a refused
        /// modification does in Windows Installer.
        /// </summary>
        public void Modify(MsiViewModify Mode, Record Record)
        {
            throw new COMException("Modify,Mode,Record", unchecked((int)0x80004005));
        }
    }

    public class Record
    {
        internal IntPtr Handle;

        internal Record(IntPtr handle)
        {
            Handle = handle;
        }

        public int FieldCount
        {
            get { return (int)LibMsi.libmsi_record_get_field_count(Handle); }
        }

        /// <summary>
        /// A null field gives "", an integer field its decimal text.
        /// </summary>
        public string get_StringData(int Field)
        {
            IntPtr text = LibMsi.libmsi_record_get_string(Handle, (uint)Field);
            if (text == IntPtr.Zero)
            {
                return "";
            }
            string value = Marshal.PtrToStringAnsi(text);
            LibMsi.g_free(text);
            return value;
        }

        public void set_StringData(int Field, string value)
        {
            LibMsi.libmsi_record_set_string(Handle, (uint)Field, value);
        }
    }

    public class SummaryInfo
    {
        internal IntPtr Handle;

        internal SummaryInfo(IntPtr handle)
        {
            Handle = handle;
        }

        /// <summary>
        /// The string properties (such as 9, the package code) only.
        /// </summary>
        public object get_Property(int Pid)
        {
            IntPtr error;
            IntPtr text = LibMsi.libmsi_summary_info_get_string(Handle, Pid, out error);
            LibMsi.ThrowOnError(text != IntPtr.Zero, error, "Property,Pid");
            return Marshal.PtrToStringAnsi(text);
        }
    }

    /// <summary>
    /// The libmsi and GLib calls used above. Errors come back as a GError, whose message follows
    /// its two 32-bit fields.
    /// </summary>
    internal static class LibMsi
    {
        const string Library = "libmsi.so.0";
        const string GLib = "libglib-2.0.so.0";

        internal const uint FlagsReadOnly = 1;

        [DllImport(Library)] internal static extern IntPtr libmsi_database_new(string path, uint flags, string persist, out IntPtr error);
        [DllImport(Library)] internal static extern bool libmsi_database_commit(IntPtr database, out IntPtr error);
        [DllImport(Library)] internal static extern IntPtr libmsi_query_new(IntPtr database, string query, out IntPtr error);
        [DllImport(Library)] internal static extern bool libmsi_query_execute(IntPtr query, IntPtr record, out IntPtr error);
        [DllImport(Library)] internal static extern IntPtr libmsi_query_fetch(IntPtr query, out IntPtr error);
        [DllImport(Library)] internal static extern IntPtr libmsi_query_get_column_info(IntPtr query, int info, out IntPtr error);
        [DllImport(Library)] internal static extern uint libmsi_record_get_field_count(IntPtr record);
        [DllImport(Library)] internal static extern IntPtr libmsi_record_get_string(IntPtr record, uint field);
        [DllImport(Library)] internal static extern int libmsi_record_set_string(IntPtr record, uint field, string value);
        [DllImport(Library)] internal static extern IntPtr libmsi_summary_info_new(IntPtr database, uint updateCount, out IntPtr error);
        [DllImport(Library)] internal static extern IntPtr libmsi_summary_info_get_string(IntPtr summary, int property, out IntPtr error);
        [DllImport(GLib)] internal static extern void g_free(IntPtr memory);
        [DllImport(GLib)] internal static extern void g_error_free(IntPtr error);

        internal static void FreeError(IntPtr error)
        {
            if (error != IntPtr.Zero)
            {
                g_error_free(error);
            }
        }

        /// <summary>
        /// A call fails with a GError, or with a null or false result and no GError.
        /// </summary>
        internal static void ThrowOnError(bool succeeded, IntPtr error, string call)
        {
            if (error != IntPtr.Zero || !succeeded)
            {
                string message = (error == IntPtr.Zero) ? "failed" : Marshal.PtrToStringAnsi(Marshal.ReadIntPtr(error, 8));
                FreeError(error);
                throw new COMException(call + ": " + message, unchecked((int)0x80004005));
            }
        }
    }
}
