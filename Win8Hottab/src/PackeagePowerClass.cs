using System;
using System.Threading;

namespace Win8Hottab
{
    /// <summary>
    /// CPU package power (PL2) through the EC. Start() watches the CPU temperature: after
    /// IsDetectionCount readings in a row, IsDetectionTime seconds apart, at or above
    /// IsCPUTempLimit degrees, PL2 is held at the minimum watts until a reading falls below the
    /// limit. IsMinimumWattLock holds it there as well (small battery low or cold).
    /// </summary>
    public class PackeagePowerClass
    {
        public uint IsCPUTempLimit;
        public uint IsDetectionTime;
        public uint IsDetectionCount;

        private byte bPL2Watt;
        private bool bMinimumWattLock;
        private bool bTemperatureLock;
        private Thread detectionThread;

        public bool IsMinimumWattLock
        {
            get { return bMinimumWattLock; }
            set
            {
                bMinimumWattLock = value;
                ApplyPL2();
            }
        }

        public void Start()
        {
            detectionThread = new Thread(DetectTemperature);
            detectionThread.IsBackground = true;
            detectionThread.Start();
        }

        public void SetCPUPL2(byte bWatt)
        {
            bPL2Watt = bWatt;
            ApplyPL2();
        }

        private void ApplyPL2()
        {
            if (bMinimumWattLock || bTemperatureLock)
                HotTabDLL.WinIO_WriteToECSpace(HotTabDLL.EC_CPU_PL2, (uint)GlobalVar.GlobalVariable.PackagePowerPL2MinimumWattLimit);
            else if (bPL2Watt != 0)
                HotTabDLL.WinIO_WriteToECSpace(HotTabDLL.EC_CPU_PL2, bPL2Watt);
        }

        private void DetectTemperature()
        {
            uint uiCount = 0;
            while (true)
            {
                Thread.Sleep((int)Math.Max(IsDetectionTime, 1) * 1000);
                uint uiTemperature;
                if (!HotTabDLL.WinIO_ReadFromECSpace(HotTabDLL.EC_CPU_TEMPERATURE, out uiTemperature) || IsCPUTempLimit == 0)
                    continue;
                uiCount = (uiTemperature >= IsCPUTempLimit) ? uiCount + 1 : 0;
                bool bLock = uiCount >= Math.Max(IsDetectionCount, 1);
                if (bLock != bTemperatureLock)
                {
                    bTemperatureLock = bLock;
                    ApplyPL2();
                }
            }
        }
    }
}
