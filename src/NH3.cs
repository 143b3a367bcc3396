/*
 * Computes ammonia properties as an ideal gas from p in Pa and T in K, storing nothing unless
 * initBasicData accepts 0–700 °C and 1e-6–1e6 Pa. Viscosity comes from a corrected collision term,
 * and conductivity and the cp·η/λ ratio follow from that viscosity. Entropy and enthalpy integrate
 * a cubic for cp/R from references at 300 K and 101325 Pa.
 */
using System;

namespace GaldaZo
{
    public class NH3:Fluid
    {
        /// <summary>
        /// s300 and h300 are returned exactly at 300 K and 101325 Pa, as 6.3324 and 1530.9 after
        /// division by 1000.
        /// </summary>
        private double R, s300, h300;
        private double[] UpperBound;
        private double[] LowerBound;

        private bool initBasicData(double p, double T)
        {
            double dDegreeT = T - 273.15;
            if (p <= UpperBound[0] && p >= LowerBound[0] && dDegreeT <= UpperBound[1] && dDegreeT >= LowerBound[1])
            {
                BasicData = "氨气分子量17.03 g/mol； 标准大气压下沸点 -33.35 摄氏度； 熔点 -77 摄氏度；气体常数 488.2 J/kgK； 临界压力 11.283 MPa； 临界密度 77.1 kg/m**3。";
                return true;
            }
            BasicData = "所给出查询参数条件越界。可接受的参数范围是：\r\n";
            BasicData = BasicData + LowerBound[0].ToString() + " Pa <= p <= " + UpperBound[0] + " Pa，\r\n";
            BasicData = BasicData + LowerBound[1].ToString() + " degree C <= t <= " + UpperBound[1] + " degree C。";
            return false;
        }

        public NH3(double p, double T)
        {
            this.R = 488.2;
            this.UpperBound = new double[2] { 1000000.0, 700};
            this.LowerBound = new double[2] { 0.000001, 0};
            this.s300 = 6332.4;
            this.h300 = 1530900;
            double a, b, c, d, m, n, q;
            a = 2.6696 * Math.Pow(10, -6);
            b = 1.16145;
            c = -0.14874;
            d = 0.52487;
            m = -0.7732;
            n = 2.16178;
            q = -2.43787;
            if (initBasicData(p, T) == true)
            {
                Value[0] = p;
                Value[1] = T;
                // T reduced by 358 K; B1 = 0.098/T1 raises the collision term, e.g. by about 0.117
                // at 300 K, where T1 ≈ 0.838.
                double T1 = T / 358;
                double dOmega1 = b * Math.Pow(T1, c);
                double dOmega2 = d * Math.Exp(m * T1);
                double dOmega3 = n * Math.Exp(q * T1);
                double dOmega = dOmega1 + dOmega2 + dOmega3;
                double B1 = 0.098 / T1;
                double dOmega_Dot = dOmega + B1;
                double T_Dot = Math.Pow(17.03 * T, 0.5);
                double ETA = a * T_Dot;
                double ETA_Dot = dOmega_Dot * 3.15 * 3.15;
                double ETA_star = ETA / ETA_Dot;
                // Scaled by 1e6 here; ETA_star itself stays unscaled for the lines below.
                Value[9] = ETA_star * 1000000;
                Value[2] = p / (R * T);
                Value[3] = 1 / Value[2];
                double T_kiloK = T / 1000;
                // cp/R cubic in T/1000; cv/R = Cp0 − 1 gives the ratio k and the sound speed
                // sqrt(k·R·T).
                double Cp0 = 3.285 + 2.866 * T_kiloK + 2.053 * T_kiloK * T_kiloK - 1.425 * T_kiloK * T_kiloK * T_kiloK;
                Value[10] = Cp0 * R / 1000;
                Value[11] = (Cp0 - 1) * R / 1000;
                Value[12] = Cp0 / (Cp0 - 1);
                Value[8] = Math.Sqrt(Value[12] * R * T);
                double miu = Cp0 - 2.5;
                double sigama = 2 + 10.5 * Math.Pow(T / 406, 2);
                double gama = 0.9259259259259258;
                double alpha = 0.215 + 0.28288 * miu - 1.061 * gama + 0.26665 * sigama;
                double beta = 0.6366 + gama * sigama + 1.061 * miu * gama;
                double z = 1 + miu * alpha / beta;
                // Conductivity from viscosity with the factor z built from the internal heat
                // capacity miu = cp/R - 2.5.
                Value[6] = 3.75 * ETA_star * z * R;
                // Since λ = 3.75·η·z·R, this reduces to Cp0/(3.75·z).
                Value[7] = ETA_star * Cp0 * R / Value[6];
                double T300 = 300;
                double T300_kiloK = T300 / 1000;
                // Term-by-term integral of Cp0/T from 300 K; each term vanishes at 300 K.
                double I1 = 3.285 * Math.Log(T_kiloK / T300_kiloK);
                double I2 = 2.866 * (T_kiloK - T300_kiloK);
                double I3 = 2.053 * (Math.Pow(T_kiloK, 2) - Math.Pow(T300_kiloK, 2)) / 2;
                double I4 = -1.425 * (Math.Pow(T_kiloK, 3) - Math.Pow(T300_kiloK, 3)) / 3;
                double Is = I1 + I2 + I3 + I4;
                // Clears rounding residue so that 300 K and 101325 Pa return s300 exactly.
                if (Math.Abs(Is) <= 0.00001) Is = 0;
                Value[4] = s300 + R * (Is - Math.Log(p / 101325));
                Value[4] = Value[4] / 1000;
                // tRatio·300 K equals T − 300 K; the J terms are factored mean values of each cp/R
                // term over the interval.
                double tRatio = T_kiloK / T300_kiloK - 1;
                double J0 = 3.285;
                double J1 = 2.866 / 2 * (T_kiloK + T300_kiloK);
                double J2 = 2.053 / 3 * (T_kiloK * T_kiloK + T_kiloK * T300_kiloK + T300_kiloK * T300_kiloK);
                double J3 = -1.425 / 4 * (T_kiloK * T_kiloK + T300_kiloK * T300_kiloK) * (T_kiloK + T300_kiloK);
                // Ih is the integral of cp/R from 300 K divided by 300 K; multiplied by 300·R
                // below it adds to h300.
                double Ih = tRatio * (J0 + J1 + J2 + J3);
                if (Math.Abs(Ih) <= 0.00001) Ih = 0;
                Value[5] = h300 + T300 * R * Ih;
                Value[5] = Value[5] / 1000;
            }
        }
    }
}
