using System;
using System.Windows.Forms;
using Fenleza;
using Fenleza.Common;
using MelviDex;

namespace Fenleza.SmartMachines
{
    /// <summary>
    /// 스마트머신을 수율관리하는 정책을 제공합니다.
    /// </summary>
    public static class YieldMan
    {
        /// <summary>
        /// 후계량 실험장비에 의한 전처리 지연시간을 계산합니다.
        /// </summary>
        /// <remarks>
        /// 전처리 지연시간은 알고리즘에 의해 자동으로 조정합니다.
        /// </remarks>
        /// <param name="ALog">실험로그 파일</param>
        /// <returns>계산된 지연시간</returns>
        public static double CalcDelay(SMLog ALog)
        {
            double[] ydata = null;
            double min = 0;
            int delay = 0;

            if (ALog.Count > 100)
            {
                for (int i = 0; i < 20; i++)
                {
                    ydata = GetMassRate(ALog, i);
                    double avg = GetMean(ydata);
                    double std = GetStdDev(ydata, avg);
                    if (i == 0)
                    {
                        min = std;
                    }
                    else
                    {
                        if (std < min)
                        {
                            min = std;
                            delay = i;
                        }
                    }
                }

                // 지연시간만큼 밀기 - 후계량 값을 반영한 시점으로 조정
                if (delay > 0)
                {
                    for (int i = 0; i < ALog.Count - delay; i++)
                    {
                        ALog.Records.Rows[i][4] = (double)ALog.Records.Rows[i + delay][4];
                        ALog.Records.Rows[i][5] = (double)ALog.Records.Rows[i + delay][5];
                    }

                    // 끝 점 삭제
                    for (int i = ALog.Count - delay; i < ALog.Count; i++)
                    {
                        ALog.Records.Rows[i][4] = 0d;
                        ALog.Records.Rows[i][5] = 0d;
                    }
                }
            }

            return delay;
        }

        /// <summary>
        /// 증착률을 계산하여 배열로 반환합니다.
        /// </summary>
        /// <param name="ALog">대상 로그파일</param>
        /// <param name="ADelay">지연시간</param>
        /// <returns>계산된 증착율</returns>
        static double[] GetMassRate(SMLog ALog, int ADelay)
        {
            double[] yd = new double[ALog.Count];

            // 0 ~ ALog.Count-ADelay
            for (int i = 0; i < ALog.Count - ADelay; i++)
            {
                if ((double)ALog.Records.Rows[i][11] > 0)
                {
                    yd[i] = (double)ALog.Records.Rows[i + ADelay][4]
                           / (double)ALog.Records.Rows[i][11];
                }
                else
                {
                    yd[i] = -1;
                }
            }

            // ALog.Count-ADelay ~ ALog.Count
            for (int i = ALog.Count - ADelay; i < ALog.Count; i++)
            {
                yd[i] = -1;
            }

            return yd;
        }

        /// <summary>
        /// 배열에서 0보다 큰 값을 평균하여 반환
        /// </summary>
        /// <remarks>
        /// 0보다 큰 값이 없으면 0을 반환
        /// </remarks>
        /// <param name="y">대상배열</param>
        /// <returns>평균값</returns>
        static double GetMean(double[] y)
        {
            double val = 0;
            int cnt = 0;

            for (int i = 0; i < y.Length; i++)
            {
                if (y[i] > 0)
                {
                    val = val + y[i];
                    cnt++;
                }
            }

            if (cnt > 0)
            {
                return val / cnt;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 배열에서 0보다 큰 값만 모아서 표준편차를 구함
        /// </summary>
        /// <remarks>
        /// 0보다 큰 값이 없으면 0을 반환
        /// </remarks>
        /// <param name="y">대상배열</param>
        /// <param name="AMean">평균</param>
        /// <returns>표준편차</returns>
        static double GetStdDev(double[] y, double AMean)
        {
            double diff = 0;
            int cnt = 0;

            for (int i = 0; i < y.Length; i++)
            {
                if (y[i] > 0)
                {
                    diff = diff + (y[i] - AMean) * (y[i] - AMean);
                    cnt++;
                }
            }

            if (cnt > 0)
            {
                return Math.Sqrt(diff / cnt);
            }
            else
            {
                return 0;
            }
        }
    }
}
