/*
 * Holds one gesture's title, media file names, set name, identifier and categories, and builds
 * full file paths by prefixing those names with folders from Config. Categories load lazily
 * through a demo or database category DAO, chosen by Config the first time getCategories runs,
 * unless setCategories has already supplied them. GebaerdeXMLExport copies the public properties
 * and adds the three pictures as Base64 strings, so XmlSerializer can write and read them inline
 * with the rest of the gesture.
 */
using System;
using System.Collections;
using Gebaerdenschule.Data.Dao;
using System.IO;

namespace Gebaerdenschule.Data
{
/// <summary>
/// Lets XmlSerializer accept a GebaerdeXMLExport wherever a Gebaerde is declared.
/// </summary>
[System.Xml.Serialization.XmlInclude(typeof(GebaerdeXMLExport))]
public class Gebaerde
{
    /// <summary>
    /// -1 marks a gesture with no id. Only getId and setId expose it, not a property, so XML
    /// serialization neither writes nor reads it.
    /// </summary>
    private long id = -1;
    private String title;
    private String symbolImageName;
    private String photo1ImageName;
    private String photo2ImageName;
    private String soundFileName;
    private ArrayList categories = new ArrayList();
    private string setName;
    private string stringIdentifier;

    /// <summary>
    /// Becomes true only through setCategories or setCategoriesLoaded.
    /// </summary>
    private bool categoriesLoaded = false;

    public Gebaerde()
    {

    }

    public String Titel
    {
        get { return title; }
        set { title = value; }
    }

    public String SymbolImageName
    {
        get { return symbolImageName; }
        set { symbolImageName = value; }
    }

    public String Photo1ImageName
    {
        get { return photo1ImageName; }
        set { photo1ImageName = value; }
    }

    public String Photo2ImageName
    {
        get { return photo2ImageName; }
        set { photo2ImageName = value; }
    }

    public String SoundFileName
    {
        get { return soundFileName; }
        set { soundFileName = value; }
    }

    public String StringIdentifier
    {
        get { return stringIdentifier; }
        set { stringIdentifier = value; }
    }

    /// <summary>
    /// Unlike getCategories, this getter never triggers loading, so serialization sees only
    /// categories already in memory.
    /// </summary>
    public ArrayList Categories
    {
        get { return categories; }
        set { categories = value; }
    }

    public string SetName
    {
        get { return setName; }
        set { setName = value; }
    }

    public long getId()
    {
        return id;
    }

    public void setId(long id)
    {
        this.id = id;
    }

    public string getSetName()
    {
        return setName;
    }

    public void setSetName(string setName)
    {
        this.setName = setName;
    }

    /// <returns>Title</returns>
    public String getTitle()
    {
        return title;
    }

    public void setTitle(String title)
    {
        this.title = title;
    }

    /// <returns>path+ImageName to symbol Image</returns>
    public String getSymbolImagePath()
    {

        // No separator is inserted, so the folder string from Config supplies any trailing
        // separator; a null name yields just the folder.
        return Config.Instance.getSymbolPath() + symbolImageName;
    }

    /// <returns>getSymbolImageName</returns>
    public String getSymbolImageName()
    {
        return symbolImageName;
    }

    public void setSymbolImageName(String symbolImageName)
    {
        this.symbolImageName = symbolImageName;
    }

    public string getStringIdentifier()
    {
        return stringIdentifier;
    }

    public void setStringIdentifier(string stringIdentifier)
    {
        this.stringIdentifier = stringIdentifier;
    }

    /// <returns>path+imageName to photo1image</returns>
    public String getPhoto1ImagePath()
    {
        return Config.Instance.getImagePath() + photo1ImageName;
    }

    /// <returns>photo1ImageName</returns>
    public String getPhoto1ImageName()
    {
        return photo1ImageName;
    }

    public void setPhoto1ImageName(String photo1ImageName)
    {
        this.photo1ImageName = photo1ImageName;
    }

    /// <returns>path+imageName to photo2image</returns>
    public String getPhoto2ImagePath()
    {
        return Config.Instance.getImagePath() + photo2ImageName;
    }

    /// <returns>photo2ImageName</returns>
    public String getPhoto2ImageName()
    {
        return photo2ImageName;
    }

    public void setPhoto2ImageName(String photo2ImageName)
    {
        this.photo2ImageName = photo2ImageName;
    }

    /// <returns>path+FileName to soundfile</returns>
    public String getSoundFilePath()
    {
        return Config.Instance.getSoundPath() + soundFileName;
    }

    /// <returns>SoundFileName</returns>
    public String getSoundFileName()
    {
        return soundFileName;
    }

    public void setSoundFileName(String soundFileName)
    {
        this.soundFileName = soundFileName;
    }

    /// <summary>
    /// If not loaded, this method loads all Categories of this Gestures
    /// </summary>
    /// <returns>ArrayList with all Categories of this Gesture;
    /// all Categories cointains all Subcategories etc.</returns>
    public ArrayList getCategories()
    {
        if (!categoriesLoaded)
        {
            CategoryDaoInterface cdao = null;
            if (Config.Instance.getDemo())
            {
                cdao = new CategoryDemoDao();
            }
            else
            {
                cdao = new CategoryMdbDao();
            }
            // The DAO is handed this gesture to fill. If it does not end up calling setCategories
            // or setCategoriesLoaded, the flag stays false and the next call queries again.
            cdao.getCategories(this);
        }
        return categories;
    }

    public void setCategories(ArrayList categories)
    {
        this.categories = categories;
        categoriesLoaded = true;
    }

    /// <summary>
    /// Builds a file-name-safe form of the title, or of "file" when the title is null. For "Hallo,
    /// Welt!": trimming keeps it, spaces give "Hallo,_Welt!", commas give "Hallo__Welt!", and
    /// dropping "!" leaves "Hallo__Welt".
    /// </summary>
    public String getTitleFileName()
    {
        String fileName = "";
        if (title != null)
        {
            fileName = title;
        }
        else
        {
            fileName = "file";
        }

        fileName = fileName.Replace("\\", "");
        fileName = fileName.Replace("/", "");
        // Only lowercase umlauts are replaced; uppercase ones and ß pass through.
        fileName = fileName.Replace("ä", "ae");
        fileName = fileName.Replace("ü", "ue");
        fileName = fileName.Replace("ö", "oe");

        fileName = fileName.Trim();
        fileName = fileName.Replace(" ", "_");
        fileName = fileName.Replace(",", "_");
        fileName = fileName.Replace(".", "_");
        fileName = fileName.Replace("!", "");
        fileName = fileName.Replace("?", "");
        fileName = fileName.Replace("&", "");

        // A last pass turns anything the platform still forbids in file names into underscores.
        foreach (Char invalidFileNameChar in Path.GetInvalidFileNameChars())
        {
            fileName = fileName.Replace(invalidFileNameChar, '_');
        }
        return fileName;
    }

    public void setCategoriesLoaded(bool loaded)
    {
        categoriesLoaded = loaded;
    }

    public override String ToString()
    {
        return title;
    }
}

/// <summary>
/// Carries the images as Base64 text for XML export and import. Its plain getters and setters hold
/// Image objects that the string properties convert.
/// </summary>
public class GebaerdeXMLExport : Gebaerde
{

    private System.Drawing.Image symbolImage;
    private System.Drawing.Image photo1Image;
    private System.Drawing.Image photo2Image;
    private System.IO.FileStream soundFile;

    public GebaerdeXMLExport()
    {
    }

    /// <summary>
    /// Copies references, so both objects share one Categories list. The id stays -1, and the
    /// images stay null until set.
    /// </summary>
    public GebaerdeXMLExport(Gebaerde gebaerde)
    {
        Categories = gebaerde.Categories;
        Photo1ImageName = gebaerde.Photo1ImageName;
        Photo2ImageName = gebaerde.Photo2ImageName;
        Titel = gebaerde.Titel;
        SymbolImageName = gebaerde.SymbolImageName;
        SoundFileName = gebaerde.SoundFileName;
        StringIdentifier = gebaerde.StringIdentifier;
        SetName = gebaerde.SetName;
    }

    /// <summary>
    /// XmlSerializer reads these string properties on export and assigns them on import, which
    /// decodes the image.
    /// </summary>
    public String SymbolImage
    {
        get { return ImageToString(symbolImage); }
        set { symbolImage = StringToImage(value); }
    }

    public String Photo1Image
    {
        get { return ImageToString(photo1Image); }
        set { photo1Image = StringToImage(value); }
    }


    public String Photo2Image
    {
        get { return ImageToString(photo2Image); }
        set { photo2Image = StringToImage(value); }
    }

    /// <summary>
    /// Excluded because a FileStream cannot be written as XML text.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public System.IO.FileStream SoundFile
    {
        get { return soundFile; }
        set { soundFile = value; }
    }

    private String ImageToString(System.Drawing.Image image)
    {
        if (image == null)
        {
            return "";
        }
        MemoryStream ms = new MemoryStream();
        // Saving in the image's own RawFormat keeps its original encoding; a null image becomes
        // the empty string instead.
        image.Save(ms, image.RawFormat);
        return System.Convert.ToBase64String(ms.ToArray());
    }

    private System.Drawing.Image StringToImage(String imageString)
    {
        if (imageString == null || imageString.Trim().Length == 0)
        {
            return null;
        }

        // Throws FormatException on text that is not valid Base64.
        Byte[] bytes = System.Convert.FromBase64String(imageString);

        // The MemoryStream stays undisposed because GDI+ needs the source stream for as long as
        // the image lives.
        return System.Drawing.Image.FromStream(new MemoryStream(bytes));
    }

    public System.Drawing.Image getSymbolImage()
    {
        return symbolImage;
    }

    public void setSymbolImage(System.Drawing.Image symbolImage)
    {
        this.symbolImage = symbolImage;
    }

    public System.Drawing.Image getPhoto1Image()
    {
        return photo1Image;
    }

    public void setPhoto1Image(System.Drawing.Image photo1Image)
    {
        this.photo1Image = photo1Image;
    }

    public System.Drawing.Image getPhoto2Image()
    {
        return photo2Image;
    }

    public void setPhoto2Image(System.Drawing.Image photo2Image)
    {
        this.photo2Image = photo2Image;
    }
}
/* End of class Gebaerde */
}
