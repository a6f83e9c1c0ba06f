/*
 * Sequential-layout structs mirror native array wrappers from NimbleCInterface, so field order
 * matches the native layout; each holds an element count and a pointer to unmanaged elements,
 * released through its own native Dispose call.
 */
using System;
using System.Runtime.InteropServices;

namespace Nimble.Aruba
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct NimbleBridge_ArubaDestinationArray
    {
        /// <summary>
        /// Takes the struct by value, so the managed copy's Size and pointer stay unchanged after
        /// disposal.
        /// </summary>
        [DllImport("NimbleCInterface")]
        public static extern void NimbleBridge_ArubaDestinationArray_Dispose(NimbleBridge_ArubaDestinationArray wrapper);

        public int Size;
        public System.IntPtr Destinations;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct NimbleBridge_ArubaMessageArray
    {
        [DllImport("NimbleCInterface")]
        public static extern void NimbleBridge_ArubaMessageArray_Dispose(NimbleBridge_ArubaMessageArray wrapper);

        public int Size;
        public System.IntPtr Messages;
    }
}
