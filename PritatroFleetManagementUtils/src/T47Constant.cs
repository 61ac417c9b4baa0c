/*
 * Defines compile-time constants for a battery pack data image: the byte sizes of its ROM code and
 * two memory regions, where each region starts in the combined buffer, the addresses of a vector
 * table, and time conversion factors. Region start positions are sums of the sizes, so changing a
 * size shifts every later offset.
 */
namespace Pritatro.FleetManagement.Utils
{
    public class T47Constant
    {
        //BFM Pack layout
        public const int    SIZE_OF_ROM_CODE   =        8;
        public const int    SIZE_OF_DS2433     =      512;
        public const int    SIZE_OF_DS2438     =       64;
        /// <summary>
        /// The total is the three sizes above added together (8 + 512 + 64 = 584), so it must be
        /// kept in step with them.
        /// </summary>
        public const int    SIZE_OF_BATTERY_DATA =  584;

        //Vector Table
        public const int VECTOR_TABLE_ADDRESS       =   65;
        public const int NUMBER_OF_VECTORS_ADDR     =   VECTOR_TABLE_ADDRESS;
        /// <summary>
        /// Vectors sit two addresses apart, starting one past the count address: this one is 65 + 1
        /// = 66 and the next is 68.
        /// </summary>
        public const int KEY_BLOCK_VECTOR           =   NUMBER_OF_VECTORS_ADDR+1;
        public const int AGENCY_INFO_BLOCK_VECTOR   =   NUMBER_OF_VECTORS_ADDR+3;
        public const int DATE_INFO_BLOCK_VECTOR     =   NUMBER_OF_VECTORS_ADDR+5;
        public const int ADDITIONAL_INFO_BLOCK_VECTOR=  NUMBER_OF_VECTORS_ADDR+7;
        public const int STATUS_BLOCK_VECTOR        =   NUMBER_OF_VECTORS_ADDR+9;
        public const int HOST_ID_BLOCK_VECTOR       =   NUMBER_OF_VECTORS_ADDR+11;
        public const int CYCLE_INFO_BLOCK_VECTOR    =   NUMBER_OF_VECTORS_ADDR+13;
        public const int RECOND_BLOCK_VECTOR        =   NUMBER_OF_VECTORS_ADDR+15;
        public const int RECOND_WEIGHTS_BLOCK_VECTOR=   NUMBER_OF_VECTORS_ADDR+17;
        public const int CHARGE_ADDED_BLOCK_VECTOR  =   NUMBER_OF_VECTORS_ADDR+19;
        public const int CHARGE_REMAINING_BLOCK_VECTOR= NUMBER_OF_VECTORS_ADDR+21;
        public const int END_OF_SERVICE_BLOCK_VECTOR =  NUMBER_OF_VECTORS_ADDR+23;
        public const int NON_SMART_CYCLES_BLOCK_VECTOR= NUMBER_OF_VECTORS_ADDR+25;
        public const int ERROR_TRACKING_BLOCK_VECTOR =  NUMBER_OF_VECTORS_ADDR+27;
        public const int DISCHARGE_CHAR_BLOCK_VECTOR =  NUMBER_OF_VECTORS_ADDR+29;
        public const int KIT_NUMBER_BLOCK_VECTOR =      NUMBER_OF_VECTORS_ADDR+31;
        public const int CHARGE_RETENTION_BLOCK_VECTOR= NUMBER_OF_VECTORS_ADDR+33;
        public const int CALIBRATION_BLOCK_VECTOR    =  NUMBER_OF_VECTORS_ADDR+35;
        public const int CHARGE_RECOVERY_BLOCK_VECTOR=  NUMBER_OF_VECTORS_ADDR+37;
        public const int NFPA_INFORMATION_BLOCK_VECTOR =NUMBER_OF_VECTORS_ADDR+49;
        /// <summary>
        /// Same address as the NFPA vector: 65 + 49 = 114.
        /// </summary>
        public const int LAST_VECTOR  =                 NUMBER_OF_VECTORS_ADDR+49;

        // DS2433 data region v4.1
        public const int _batteryIdStartPos   = 0;
        /// <summary>
        /// The DS2433 region follows the 8-byte ROM code at offset 8, and the DS2438 region starts
        /// at 8 + 512 = 520.
        /// </summary>
        public const int _ds2433StartPos      = 0 + SIZE_OF_ROM_CODE;

        // DS2438 data region v3.2 + RO + RW memory
        public const int _ds2438StartPos      = 0 + SIZE_OF_ROM_CODE + SIZE_OF_DS2433;


        public const int DATE_INFO_BLOCK_ADDR  =501;

        public const int SECS_PER_MIN    =   60;
        public const int SECS_PER_HOUR   =   3600;
        /// <summary>
        /// Equals 24 × SECS_PER_HOUR, just as MINS_PER_DAY is 24 × 60.
        /// </summary>
        public const int SECS_PER_DAY    =   86400;
        public const int MINS_PER_DAY    =   1440;
        public const float DAYS_PER_YEAR  =   365.2422f;
        /// <summary>
        /// Average month length is the year length divided by twelve: 365.2422 / 12 ≈ 30.43685.
        /// </summary>
        public const float DAYS_PER_MONTH =   30.43685f;
    }
}
