public sealed class HotKeyInfo {
  public System.Windows.Forms.Keys Key;

  public HotKeyInfo(System.Windows.Forms.Keys key) {
    Key = key;
  }

  /// <summary>
  /// Only the key-code part is tested. Shift, Control or Alt (Menu) alone count as modifier-only,
  /// whatever modifier flags are also set.
  /// </summary>
  public bool IsModifierOnly() {
    bool result = true;
    System.Windows.Forms.Keys keyCode = (Key & System.Windows.Forms.Keys.KeyCode);
    if (keyCode != System.Windows.Forms.Keys.ShiftKey && keyCode != System.Windows.Forms.Keys.ControlKey && keyCode != System.Windows.Forms.Keys.Menu) {
      result = false;
    }
    return result;
  }

  /// <summary>
  /// True when no Control, Alt or Shift flag is set, for example plain F5.
  /// </summary>
  public bool HasNoModifiers() {
    bool result = false;
    if ((Key & System.Windows.Forms.Keys.Modifiers) == 0) {
      result = true;
    }
    return result;
  }

  public System.Windows.Forms.Keys GetKeyCode() {
    return Key & System.Windows.Forms.Keys.KeyCode;
  }

  public System.Windows.Forms.Keys GetModifiers() {
    return Key & System.Windows.Forms.Keys.Modifiers;
  }

  /// <summary>
  /// This maps Windows Forms modifier flags to the native hot-key flags. Control|Alt|T gives
  /// MOD_CONTROL|MOD_ALT. The key code is not included.
  /// </summary>
  public KeyHook.WinApi.fsModifiers GetNativeModifiers() {
    KeyHook.WinApi.fsModifiers result = 0;
    System.Windows.Forms.Keys modifiers = (Key & System.Windows.Forms.Keys.Modifiers);
    if ((modifiers & System.Windows.Forms.Keys.Control) > 0) {
      result |= KeyHook.WinApi.fsModifiers.MOD_CONTROL;
    }
    if ((modifiers & System.Windows.Forms.Keys.Alt) > 0) {
      result |= KeyHook.WinApi.fsModifiers.MOD_ALT;
    }
    if ((modifiers & System.Windows.Forms.Keys.Shift) > 0) {
      result |= KeyHook.WinApi.fsModifiers.MOD_SHIFT;
    }
    return result;
  }

  /// <summary>
  /// The fixed order is Control, Alt, Shift. For example, Shift|Control|T gives "Control+Shift+T",
  /// whatever order the flags were set in.
  /// </summary>
  public override string ToString() {
    System.Text.StringBuilder builder = new System.Text.StringBuilder();
    System.Windows.Forms.Keys modifiers = (Key & System.Windows.Forms.Keys.Modifiers);
    if ((modifiers & System.Windows.Forms.Keys.Control) > 0) {
      builder.Append(System.Windows.Forms.Keys.Control.ToString());
      builder.Append('+');
    }
    if ((modifiers & System.Windows.Forms.Keys.Alt) > 0) {
      builder.Append(System.Windows.Forms.Keys.Alt.ToString());
      builder.Append('+');
    }
    if ((modifiers & System.Windows.Forms.Keys.Shift) > 0) {
      builder.Append(System.Windows.Forms.Keys.Shift.ToString());
      builder.Append('+');
    }
    builder.Append((Key & System.Windows.Forms.Keys.KeyCode).ToString());
    return builder.ToString();
  }
}
