using System;
using System.Windows.Forms;

namespace Winx {
   /// <summary>
   /// Keeps two parallel sets of status arrays, one per pool class; the unsuffixed set belongs to
   /// the default or first class, the "2" set to the other. Each set starts as a one-element array
   /// holding UNFILLED, which the getters test to decide whether to request status.
   /// </summary>
   class Status {

      /// <summary>
      /// Marker byte that follows a backend name in the reply when that backend is in use.
      /// </summary>
      private const char ACTIVE = (char)1;
      public const string UNFILLED = "Unable to connect with active profile.";
      public const string BACKEND_NOT_FOUND = "Could not find a match.";
      public const string NO_FREE_BACKENDS =
         "There are not any available backends in the target pool.";
      public const string UPDATE_FAILED = "Connection not available";
      public const string FAILED_TO_BREAK =
         "Could not break connection to backend that was past reserve time.";

      private Communication comm;
      ServerSettings serverSet;

      private bool validReceive;
      private string[] backendNames;
      private string[] backendClass;
      private string[] backendUser;
      private string[] backendTime;
      private bool[] activeStates;
      private string[] backendNames2;
      private string[] backendClass2;
      private string[] backendUser2;
      private string[] backendTime2;
      private bool[] activeStates2;

      public Status() {
         // get the servers for the communications constructor
         serverSet = new ServerSettings();
         // Replaced by a new Communication on every request, so this one only gives the field a
         // value before the first call.
         comm = new Communication("default", serverSet.GetDefaultClassName());

         // initialize status vars
         backendNames = new string[1];
         backendClass = new string[1];
         backendUser = new string[1];
         backendTime = new string[1];
         activeStates = null;
         backendNames[0] = Status.UNFILLED;
         backendClass[0] = Status.UNFILLED;
         backendUser[0] = Status.UNFILLED;
         backendTime[0] = Status.UNFILLED;

         backendNames2 = new string[1];
         backendClass2 = new string[1];
         backendUser2 = new string[1];
         backendTime2 = new string[1];
         activeStates2 = null;
         backendNames2[0] = Status.UNFILLED;
         backendClass2[0] = Status.UNFILLED;
         backendUser2[0] = Status.UNFILLED;
         backendTime2[0] = Status.UNFILLED;
      }

      public string[] RequestStatus(string activeUser,string reqClass) {
         // Any class other than the default one is written into the second set of arrays.
         bool firstSerial = true;
         if (!reqClass.Equals(serverSet.GetDefaultClassName()))
            firstSerial = false;
         //get a communications object
         validReceive = true;
         int repCount= 0;
         char repField;
         int repNumber = 0, repStatus = 0;
         int num = -1, convert = 0;
         string s = "";
         byte[] byteRec = null;
         short numBackends = 0;
         string profileName = "";
         string[] returnStrs = null;

         // try to get the sp connection 
         comm = new Communication(activeUser, reqClass);
         if (!comm.OpenConnectionUDP()) {

            returnStrs = new string[1];
            returnStrs[0] = "Could not open a connection to access target pool over network.";
            return returnStrs;
         }
         comm.Send((byte)serverSet.GetReqStatus(), null, firstSerial);
         byteRec = comm.Receive(ref num, true);

         // close the network connection
         comm.CloseUdpConnection();
         comm = null;

         // A missing, empty or zero-led reply counts as a timeout. The checks run in this order so
         // byteRec is known to be non-empty before it is indexed.
         if (byteRec == null || byteRec.Length == 0 || byteRec[convert] == 0) {
            returnStrs = new string[1];
            returnStrs[0] = "Attempt to receive data from target timed out.";
            validReceive = false;
         }else if (byteRec.Length > convert + 1 && (67 != byteRec[convert] || 1 != byteRec[
convert+1])) {
            returnStrs = new string[1];
            returnStrs[0] = "Received an invalid response from target.";
            validReceive = false;
         }else if (2 >= byteRec.Length) {
            returnStrs = new string[1];
            returnStrs[0] = "Received an invalid transmission length.";
            validReceive = false;
         }

         // Advances past the two header bytes even when the reply was rejected; nothing reads from
         // it in that case.
         convert += 2;

         if (validReceive) {

            repCount = convert;
            // The profile name fills a fixed field of GetMaxHostname() bytes; zero padding inside
            // it is dropped, and the zeros that follow are skipped next.
            while (convert < byteRec.Length && convert < repCount + serverSet.GetMaxHostname()) {
               if (byteRec[convert] != 0)
                  profileName += (char)byteRec[convert];
               convert++;

            }
            while (convert < byteRec.Length && byteRec[convert] == 0){
               convert++;
            }

            repCount = convert;

            // read in the number of backends
            num = 0;
            while (convert < byteRec.Length && byteRec[convert] != 0) {

               int digit = byteRec[convert] - '0';
               // Rejects non-digit bytes and any count that would pass Int16.MaxValue. For
               // example, "12" gives 1 and then 1*10+2 = 12.
               if (digit < 0 || digit > 9 || numBackends > (Int16.MaxValue - digit) / 10) {
                  validReceive = false;
                  break;
               }
               if (num != 0)
                  numBackends *= 10;
               numBackends += (short)digit;
               convert++;
               num++;
            }

            if (!validReceive) {
               returnStrs = new string[1];
               returnStrs[0] = "Received an invalid response from target.";
               return returnStrs;
            }

            // Slot 0 holds the profile header and slots 1..numBackends hold one line per backend.
            // A count of 0 gives a header-only result.
            returnStrs = new string[numBackends + 1];

            if (firstSerial) {
               backendNames = new string[numBackends];
               backendClass = new string[numBackends];
               backendUser = new string[numBackends];
               backendTime = new string[numBackends];
               activeStates = new bool[numBackends];
            } else {
               backendNames2 = new string[numBackends];
               backendClass2 = new string[numBackends];
               backendUser2 = new string[numBackends];
               backendTime2 = new string[numBackends];
               activeStates2 = new bool[numBackends];
            }

            for (num = 0; num < numBackends; num++) {
               if (firstSerial)
                  activeStates[num] = false;
               else
                  activeStates2[num] = false;
            }

            while (convert < byteRec.Length && byteRec[convert] == 0)
               convert++;

            repStatus = 0;
            repNumber = 0;
            s = "";


            /** Build the string for the reply.  **/
            /** This is kind of clumsy.  Most the code is     **/
            /** for putting newlines and tabs in the correct  **/
            /** positions however.                            **/

            returnStrs[repStatus] = profileName + ":\r\n";
            repStatus++;
            repCount = convert;

            // Records are zero-separated fields: name, optional active byte (1), class, user and
            // time. repNumber counts the fields already stored for the current record, and
            // repStatus is the 1-based record index.
            for (; convert < byteRec.Length && repStatus < numBackends + 1; convert++) {
               if (convert < byteRec.Length && byteRec[convert] == 0) {

                  // Skips the run of zeros, then reads the byte after it to see whether it is the
                  // active marker.
                  while (convert < byteRec.Length - 1 && byteRec[convert + 1] == 0)
                     convert++;
                  repField = convert + 1 < byteRec.Length ? (char)byteRec[convert + 1] : (char)0;

                  // if number of fields is 1, make sure active flag is there
                  // or number of fields is 3, onto the next one
                  if ((repNumber == 1 && repField != ACTIVE) || (3 == repNumber)) {

                     // check to see if we are on the 3rd serial, if so
                     // save the 4th field to the array
                     if (3 == repNumber) {
                        if (firstSerial)
                           backendTime[repStatus - 1] = s;
                        else backendTime2[repStatus - 1] = s;
                     }
// otherwise only 3 fields were here, save the third field
                     else if (firstSerial)
                        backendClass[repStatus - 1] = s;
                     else
                        backendClass2[repStatus - 1] = s;

                     s = "";
                     repNumber = 0;
                     repStatus++;
                     // Skips the trailing append so the separator byte is not added to the next
                     // field.
                     continue;
                  } else if (repNumber == 1 && repField == ACTIVE) {
                     if (firstSerial)
                        activeStates[repStatus - 1] = true;
                     else
                        activeStates2[repStatus - 1] = true;

                     // Steps past the marker byte, so it never joins the class text.
                     convert++;
                  }

                  repNumber++;
                  switch (repNumber) {

                     case 1:
                        if (firstSerial)
                           backendNames[repStatus - 1] = s;
                        else backendNames2[repStatus - 1] = s;
                        s = "";
                        continue;
                     case 2:
                        if (firstSerial)
                           backendClass[repStatus - 1] = s;
                        else
                           backendClass2[repStatus - 1] = s;
                        s = "";
                        continue;
                     case 3:
                        if (firstSerial)
                           backendUser[repStatus - 1] = s;
                        else
                           backendUser2[repStatus - 1] = s;
                        s = "";
                        continue;
                     default:
                        s = "";
                        continue;
                  }

               }


               // build the current string, for the status window
               s += (char)byteRec[convert];
            }
         }

         // build the strings that will be returned 
         for (num = 1; num < returnStrs.Length; num++) {
            if (firstSerial)
               returnStrs[num] = String.Format("    {0,-16}{1,-16}user: {2,-16}time: {3}\r\n" ,
                     backendNames[num - 1], backendClass[num - 1], backendUser[num - 1],
                     backendTime[num - 1]);
            else
               returnStrs[num] = String.Format("    {0,-16}{1,-16}user: {2,-16}time: {3}\r\n" ,
                     backendNames2[num - 1], backendClass2[num - 1], backendUser2[num - 1],
                     backendTime2[num - 1]);
         }

         return returnStrs;

      }

      public string[] getBackendNames(string activeUser, string reqClass) {
         // Tests the first-class name, while getActiveStates tests the default name. The two must
         // match for both to use the same array set.
         if (reqClass.Equals(serverSet.GetFirstSPClassName())) {
            if (backendNames.Length > 0 && backendNames[0].Equals(UNFILLED))
               RequestStatus(activeUser, reqClass);
            return backendNames;
         } else {
            if (backendNames2.Length > 0 && backendNames2[0].Equals(UNFILLED))
               RequestStatus(activeUser, reqClass);
            return backendNames2;
         }

      }

      public bool[] getActiveStates(string activeUser, string reqClass) {

         if (reqClass.Equals(serverSet.GetDefaultClassName())) {
            if (backendNames.Length > 0 && backendNames[0].Equals(UNFILLED))
               RequestStatus(activeUser, reqClass);
            return activeStates;
         } else {
            if (backendNames2.Length > 0 && backendNames2[0].Equals(UNFILLED))
               RequestStatus(activeUser, reqClass);
            return activeStates2;
         }

      }

      public bool checkBackendName(string backend, string activeUser) {
         // Compares references with ==. This holds only while the array still holds the UNFILLED
         // literal from the constructor.
         if (backendNames.Length > 0 && UNFILLED == backendNames[0])
            RequestStatus(activeUser, serverSet.GetFirstSPClassName());

         else if (backendNames2.Length > 0 && UNFILLED == backendNames2[0])
            RequestStatus(activeUser, serverSet.GetSecondSPClassName());

         // Returns false unless both classes have been filled. Only one missing set is requested
         // per call.
         if ((backendNames.Length > 0 && UNFILLED == backendNames[0])
               || (backendNames2.Length > 0 && UNFILLED == backendNames2[0]))
            return false;

         for (int i = 0; i < backendNames.Length; i++) {
            if (backendNames[i].Equals(backend))
               return true;
         }

         for (int i = 0; i < backendNames2.Length; i++) {
            if (backendNames2[i].Equals(backend))
               return true;
         }

         return false;

      }

      public string getFreeBackend(string activeUser, string reqClass, string
specBackend) {
         bool firstSerial = false;
         string returnStr = Status.NO_FREE_BACKENDS;
         int max = 0;
         int[] free = null;
         int locFree = 0;
         bool found = false;

         if (reqClass.Equals(serverSet.GetFirstSPClassName()))
            firstSerial = true;

         // if the status is unfilled, get the status for both serials
         if (activeStates == null || activeStates2 == null) {
            RequestStatus(activeUser, serverSet.GetFirstSPClassName());
            RequestStatus(activeUser, serverSet.GetSecondSPClassName());
         }

         // if the status is still null, something wrong happened
         // return false, the jobs menu will request status again
         // to see if load balance can work next time
         if (activeStates == null || activeStates2 == null)
            return Status.UPDATE_FAILED;


         // if the backend isn't specified, look first for free backends
         // (goes with load balancing)
         if (specBackend.Equals("")) {

            // if we are getting our first serial backends...
            if (firstSerial) {
               free = new int[activeStates.Length];

               // Packs the indices of idle backends into the front of free; locFree is their
               // count.
               for (; max < activeStates.Length; max++)
                  if (!activeStates[max]) {
                     free[locFree] = max;
                     locFree++;
                  }

            // else, we are getting our second serial backends...
            } else {
               free = new int[activeStates2.Length];

               for (; max < activeStates2.Length; max++)
                  if (!activeStates2[max]) {
                     free[locFree] = max;
                     locFree++;
                  }
            }

            // if a specific backend is specified, look through the respective
            // active states array to see if this connection is open
            // or if something is past the reserve time (if we want to break
            // them)
         } else {

            // if we are getting the first serial backends...
            if (firstSerial) {
               for (; max < activeStates.Length; max++)
                  if (backendNames[max].Equals(specBackend)) {

                     // if the backend is free, simply return the backend
                     if (!activeStates[max])
                        return specBackend;

                     // if the backend isn't free, check to see if it was past
                     // its reserve time to see if we can break the connection
                     else if (parseTimeToMinutes(max,true)){
                        found = true;
                        // Setting -1 marks that the named backend was found, which skips the
                        // past-reserve scan below.
                        locFree = -1;
                     } else locFree = -1;
                     break;
                  }

            // else we are asking for a serial 2 backend specifically,
            // look for it in the serial 2 array, but perform
            // the same operations as the serial 1 backend
            } else {
               for (; max < activeStates2.Length; max++)
                  if (backendNames2[max].Equals(specBackend)) {
                     if (!activeStates2[max])
                        return specBackend;
                     else if (parseTimeToMinutes(max,false)) {
                        found = true;
                        locFree = -1;
                     } else locFree = -1;
                     break;
                  }
            }

         }

         // if we tried load balancing, or asked for a specific backend,
         // and the array of free backends or specifically asked for backend
         // is empty, check to see if past reserve time, in case we want to 
         // ask for the backend (break connection)
         if (!found && locFree == 0) {
            max = 0;

            if (firstSerial) {
               for (; max < backendTime.Length; max++)
                  if (parseTimeToMinutes(max,firstSerial)) {
                     found = true;
                     break;
                  }

            } else {
               for (; max < backendTime2.Length; max++)
                  if (parseTimeToMinutes(max,firstSerial)) {
                     found = true;
                     break;
                  }
            }

         }

         // if no load could be taken, or no specific backend could be taken
         // return no free backends found
         if (!found && (free == null || locFree == 0))
            return Status.NO_FREE_BACKENDS;


         // if we have gotten to this point no error has been thrown and
         // all public objects are up to date
         // if loadbalancing, select a random number from the common locFree
         // and return the free backend in the free array for serial1 or 2
         if (specBackend.Equals("")) {
            Random rand = new Random();
            // When no backend is idle, the one past reserve time that the scan found, at max, is
            // picked.
            int randTemp = rand.Next(locFree);

            if (firstSerial)
               specBackend = backendNames[found ? max : free[randTemp]];
            else
               specBackend = backendNames2[found ? max : free[randTemp]];
         }

         // if the backend was over the reserve time, we want to break the connection
         if (found) {
            comm = new Communication(activeUser, reqClass);
            comm.OpenConnectionUDP();

            // if we are managing serial1 nodes...
            if (firstSerial) {
               int recStatus = -1;

               comm.Send((byte)serverSet.GetReqBreakConnection(), specBackend, true);
               // Only the receive status is read, and a negative value means the break failed. The
               // result of OpenConnectionUDP is not checked.
               comm.Receive(ref recStatus, true);

               if (recStatus < 0)
                  returnStr = FAILED_TO_BREAK;
               else
                  returnStr = specBackend;

               // else we are managing serial2 nodes
            } else {
               int recStatus = -1;

               comm.Send((byte)serverSet.GetReqBreakConnection(), specBackend, false);
               comm.Receive(ref recStatus, true);

               if (recStatus < 0)
                  returnStr = FAILED_TO_BREAK;
               else
                  returnStr = specBackend;
            }
            comm.CloseUdpConnection();
            
            comm = null;
            // if no load was needed to be managed, simply return the backend
         } else returnStr = specBackend;

         return returnStr;
      }

      /// <summary>
      /// Treats the backend's time as "hours:minutes". For example, "2:15" gives 135 minutes, which
      /// is true once it reaches GetReserveTime(). A backend without a time, an idle one, is never
      /// past it. Int32.Parse throws on a non-numeric part, and an entry without ':' throws
      /// IndexOutOfRangeException.
      /// </summary>
      public bool parseTimeToMinutes(int index, bool firstSerial) {
         string[] resTime;
         int convert;
         if (null == (firstSerial ? backendTime[index] : backendTime2[index]))
            return false;
         if (firstSerial)
            resTime = backendTime[index].Split(':');
         else resTime = backendTime2[index].Split(':');

         convert = Int32.Parse(resTime[0])*60;
         convert += Int32.Parse(resTime[1]);
         if (convert >= serverSet.GetReserveTime())
            return true;

         return false;
      }

      /// <summary>
      /// Finds the index of the name in one class and returns the name at that same index in the
      /// other class's array. When the other array is shorter and has no name there, no match is
      /// found.
      /// </summary>
      public string getMatchingBackend(string match, bool firstSerial) {
         int index = -1;
         if (firstSerial) {
            for (int i = 0; i < backendNames.Length; i++) {
               if (backendNames[i].Equals(match)) {
                  index = i;
                  break;
               }
            }
         } else {
            for (int i = 0; i < backendNames2.Length; i++) {
               if (backendNames2[i].Equals(match)) {
                  index = i;
                  break;
               }
            }
         }

         if (-1 == index || index >= (firstSerial ? backendNames2 : backendNames).Length)
            return Status.BACKEND_NOT_FOUND;
         else if (firstSerial)
            return backendNames2[index];
         else return backendNames[index];

      }

   }
}
