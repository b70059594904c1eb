/*
 * A named list of DataEventRepeator objects that adds nothing beyond List behavior.
 */
using System.Collections.Generic;

namespace RemoteComLib
{
    public class DataEventRepeators : List<DataEventRepeator>
    {

    }
}
