/// <summary>
/// Puts an icon from one of a list of atlases on a sprite or a button.
/// </summary>
public class HKIconManager
{
    /// <summary>
    /// Shows _spriteName from the first of _atlasNames that loads; with _pixelPerfect the sprite
    /// takes the icon's own size. Returns whether that atlas holds the sprite.
    /// </summary>
    public static bool SetImage(UISprite _sprite, string[] _atlasNames, string _spriteName, bool _pixelPerfect = false)
    {
        if (null == _sprite)
        {
            return false;
        }
        UIAtlas atlas = FindAtlas(_atlasNames);
        if (null != atlas)
        {
            _sprite.atlas = atlas;
        }
        _sprite.spriteName = _spriteName;
        if (_pixelPerfect)
        {
            _sprite.MakePixelPerfect();
        }
        // True when the atlas put on the sprite holds the sprite name; callers then try another
        // atlas when it is false.
        return null != atlas && null != atlas.GetSprite(_spriteName);
    }

    /// <summary>
    /// Shows the quality frame of an item grade (HKIconDefine.GetQualityImage).
    /// </summary>
    public static void SetImage(UISprite _sprite, string[] _atlasNames, int _grade, bool _pixelPerfect = false)
    {
        SetImage(_sprite, _atlasNames, HKIconDefine.GetQualityImage(_grade), _pixelPerfect);
    }

    /// <summary>
    /// The same for a button: its normal sprite and the sprite it draws with.
    /// </summary>
    public static void SetImage(UIButton _button, string[] _atlasNames, string _spriteName, bool _pixelPerfect = false)
    {
        if (null == _button)
        {
            return;
        }
        _button.normalSprite = _spriteName;
        SetImage(_button.GetComponent<UISprite>(), _atlasNames, _spriteName, _pixelPerfect);
    }

    private static UIAtlas FindAtlas(string[] _atlasNames)
    {
        if (null == _atlasNames)
        {
            return null;
        }
        for (int i = 0; i < _atlasNames.Length; i++)
        {
            UIAtlas atlas = HKAtlasManager.GetAtlas(_atlasNames[i]);
            if (null != atlas)
            {
                return atlas;
            }
        }
        return null;
    }
}
