/*
 * Makes WPF windows and text boxes work with Windows Forms keyboard handling. Enable registers
 * class-level Loaded and Unloaded handlers for Window and TextBox and turns on Windows Forms
 * visual styles, guarded by ClassRegistered. Each loaded window gets modeless keyboard interop,
 * and each loaded TextBox is mapped to its HwndSource. The first text box on a source adds
 * ChildHwndSourceHook to it, and the hook is removed when the last one unloads. Disable clears the
 * flag and untracks every text box, while the class handlers stay registered and check the flag.
 */
using System;
using System.Windows;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Runtime.CompilerServices;

namespace CYLATRO.Wawi.Startup
{
	public static class WinformsInteropSwitch
	{
		/// <summary>
		/// Keeps the exact delegate added to each HwndSource, so RemoveHook can later be given the
		/// same instance.
		/// </summary>
		private static readonly IDictionary<HwndSource, HwndSourceHook> _hwndSourceHooksByHwndSource;

		/// <summary>
		/// A source stays hooked while any TextBox in this map points to it.
		/// </summary>
		private static readonly IDictionary<TextBox, HwndSource> _textBoxesHwndSources;
		private static bool ClassRegistered;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static WinformsInteropSwitch()
		{
			_hwndSourceHooksByHwndSource = new ConcurrentDictionary<HwndSource, HwndSourceHook>();
			_textBoxesHwndSources = new ConcurrentDictionary<TextBox, HwndSource>();
			ClassRegistered = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Enable()
		{
			// WPF class handlers cannot be unregistered, so they are registered only while the
			// flag is false.
			if (ClassRegistered)
			{
				return;
			}

			ClassRegistered = true;
			RegisterClassHandlers();
			EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IntPtr ChildHwndSourceHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// WM_GETDLGCODE
			if (ClassRegistered && msg == 0x87)
			{
				handled = true;

				// 0x8F is DLGC_WANTARROWS, DLGC_WANTTAB, DLGC_WANTALLKEYS, DLGC_WANTMESSAGE and
				// DLGC_WANTCHARS (1+2+4+8+0x80). It tells the dialog manager that the window wants
				// Tab, arrows and all other keys; handled stops later hooks.
				return new IntPtr(0x8F);
			}

			return IntPtr.Zero;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Disable()
		{
			ClassRegistered = false;
			// ConcurrentDictionary enumeration tolerates RemoveTextBox deleting entries during the
			// loop.
			foreach (var source in _textBoxesHwndSources)
			{
				RemoveTextBox(source.Key);
			}

			_textBoxesHwndSources.Clear();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void TrackChildTextBox(TextBox sender)
		{
			if (sender == null || _textBoxesHwndSources.ContainsKey(sender))
			{
				return;
			}

			// Null until the text box is connected to an HwndSource; such a text box is not
			// tracked.
			var hwndSource = PresentationSource.FromVisual(sender) as HwndSource;
			if (hwndSource == null)
			{
				return;
			}

			_textBoxesHwndSources.Add(sender, hwndSource);

			// Another text box already hooked this source, so it is not hooked a second time.
			if (_hwndSourceHooksByHwndSource.ContainsKey(hwndSource))
			{
				return;
			}

			HwndSourceHook hook = ChildHwndSourceHook;
			_hwndSourceHooksByHwndSource.Add(hwndSource, hook);

			hwndSource?.AddHook(hook);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RemoveTextBox(TextBox sender)
		{
			if (sender == null || !_textBoxesHwndSources.ContainsKey(sender))
			{
				return;
			}

			var hwndSource = _textBoxesHwndSources[sender];
			_textBoxesHwndSources.Remove(sender);

			// The hook stays while another tracked text box still shares this source.
			if (_textBoxesHwndSources.Values.Contains(hwndSource) || !_hwndSourceHooksByHwndSource.ContainsKey(hwndSource))
			{
				return;
			}

			hwndSource.RemoveHook(_hwndSourceHooksByHwndSource[hwndSource]);
			_hwndSourceHooksByHwndSource.Remove(hwndSource);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnWindowLoaded(Window sender)
		{
			if (sender == null)
			{
				return;
			}

			// Lets the WPF window receive keyboard input correctly when it runs alongside a
			// Windows Forms message loop.
			ElementHost.EnableModelessKeyboardInterop(sender);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EnableVisualStyles()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RegisterClassHandlers()
		{
			// The final true (handledEventsToo) runs the handlers even for Loaded events already
			// marked handled.
			EventManager.RegisterClassHandler(typeof(Window),
				FrameworkElement.LoadedEvent,
				new RoutedEventHandler((s, e) =>
				{
					if (ClassRegistered)
					{
						OnWindowLoaded(s as Window);
					}
				}),
				true);

			EventManager.RegisterClassHandler(typeof(TextBox),
				FrameworkElement.LoadedEvent,
				new RoutedEventHandler((s, e) =>
				{
					if (ClassRegistered)
					{
						TrackChildTextBox((TextBox)s);
					}
				}),
				true);

			EventManager.RegisterClassHandler(typeof(TextBox),
				FrameworkElement.UnloadedEvent,
				new RoutedEventHandler((s, e) =>
				{
					if (ClassRegistered)
					{
						RemoveTextBox((TextBox)s);
					}
				}),
				true);
		}
	}
}
