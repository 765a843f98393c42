/*
 * Reads and writes the leading 32-bit size of filter and condition parts through raw pointers,
 * accepting only values below sizeLimit, and compares doubles through pointers. The Init methods
 * fill the limit fields from pointed-to sources, and Process_Exit deletes the file named in an
 * exited process's arguments.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using DRAVAVEX.DorriNia;

internal partial class Module1
{
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TrySetSizeValue(CAutoFilterPart* part, uint value)
	{
		bool result = false;
		// sizeLimit is read here, so InitSizeLimit must run first; values at or above it leave the
		// part unchanged and return false.
		if (value < sizeLimit)
		{
			*(int*)part = (int)value;
			result = true;
		}
		return result;
	}

	internal static unsafe uint GetSizeValue(CAutoFilterPart* part)
	{
		// The part's first four bytes are read as a signed int and reinterpreted as uint.
		return (uint)(*(int*)part);
	}

	internal static unsafe uint GetNarrowSizeValue(CNarrowCndPart* part)
	{
		return (uint)(*(int*)part);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool TrySetNarrowSizeValue(CNarrowCndPart* part, uint value)
	{
		bool result = false;
		if (value < sizeLimit)
		{
			*(int*)part = (int)value;
			result = true;
		}
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IsGreater(double* left, double* right)
	{
		if (*left > *right)
		{
			return true;
		}
		return false;
	}

	internal static void Process_Exit(object sender, EventArgs e)
	{
		StringBuilder arguments = new StringBuilder();
		Process process = (Process)sender;
		arguments.Append(process.StartInfo.Arguments);
		// Strips one character from each end, so an argument string of "a.txt" in quotes becomes
		// a.txt; fewer than two characters makes Remove throw.
		arguments.Remove(0, 1);
		arguments.Remove(arguments.Length - 1, 1);
		File.Delete(arguments.ToString());
	}

	internal static unsafe void InitSizeLimit()
	{
		sizeLimit = *sizeLimitSource;
	}

	internal static unsafe void InitSecondLimit()
	{
		secondLimit = *secondLimitSource;
	}

	internal static unsafe void InitThirdLimit()
	{
		thirdLimit = (uint)(*(int*)thirdLimitSource);
	}

	internal static unsafe void InitProductLimit()
	{
		// Both factors are multiplied as uint, so 4 and 5 give 20.
		productLimit = (uint)(*firstFactor) * (uint)(*secondFactor);
	}
}
