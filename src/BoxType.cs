namespace RenameMe
{
    /// <summary>
    /// Box and brand names of MP4/QuickTime and HEIC files, each valued as its four ASCII letters
    /// read big-endian.
    /// </summary>
    public enum BoxType : uint
    {
        undef = 0,
        Cnam = 0xA96E616D, // ©nam
        Exif = 0x45786966,
        date = 0x64617465,
        ftyp = 0x66747970,
        hdlr = 0x68646C72,
        heic = 0x68656963,
        iinf = 0x69696E66,
        iloc = 0x696C6F63,
        ilst = 0x696C7374,
        iprp = 0x69707270,
        iref = 0x69726566,
        irot = 0x69726F74,
        ispe = 0x69737065,
        keys = 0x6B657973,
        mdat = 0x6D646174,
        mdia = 0x6D646961,
        mdta = 0x6D647461,
        meta = 0x6D657461,
        minf = 0x6D696E66,
        moov = 0x6D6F6F76,
        mvhd = 0x6D766864,
        pict = 0x70696374,
        stbl = 0x7374626C,
        stsd = 0x73747364,
        tkhd = 0x746B6864,
        trak = 0x7472616B,
        udta = 0x75647461,
    }

    /// <summary>II: little-endian, MM: big-endian</summary>
    public enum ByteOrder { II, MM }
}
