/*
 * Declares six enums, each with its first member pinned to zero, so a default-initialized value
 * reads as that member, such as wait, s_start, englishchar, urlPahtDown or ready. The remaining
 * members take consecutive values, so fail in urlStatus is 3.
 */
namespace CWS
{
    enum urlStatus
    {
        wait = 0, start, end, fail, invalid_pathdeap, invalid_filesize, invalid_URL
    }

    enum tagStatus
    {
        s_start = 0, s_end
        , s_leftanglebracket, s_tag_begin, s_exclamation
        , s_tagname_ok, s_tag_end
        , s_declare_begin, s_exclamation_1
        , s_comment_begin, s_comment_begin_1, s_comment_begin_2
        , s_tag_attu, s_tag_attu_ready, s_tag_attuVal, s_tag_attuVal_0, s_tag_attuVal_1, s_tag_attuVal_2
    }

    enum tagChar
    {
        englishchar = 0, number, space, newline, leftanglebracket, rightanglebracket, exclamation, horizontalline, slash, equalsign, singlequotes, doubleequotes, colon, leftbracket, rightbracket, otherChar, EOF
    }

    public enum webDownK { urlPahtDown = 0, domainDown };
    public enum cwsRunState { ready = 0, run, pause, end }

    enum fileStatus { wait = 0, start, end, fail, invalid_downfail };
}
