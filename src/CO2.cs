/*
 * Computes carbon dioxide properties as an ideal gas, with density p/(R·T), from p in Pa and T in
 * K. Values are filled only when initBasicData accepts 0–700 °C and 1e-6–1e6 Pa. Viscosity comes
 * from a temperature-dependent collision term, and conductivity and the cp·η/λ ratio are derived
 * from that viscosity. cp, entropy and enthalpy all come from one cubic for cp/R in T/1000,
 * referenced to 300 K and 101325 Pa.
 */
using System;

namespace GaldaZo
{
    /// <summary>
    /// 二氧化碳的基本热力性质对象的构造方法。
    /// 依据 通风工程 上册 中国建筑工业出版社 第三版 2009 p52
    /// </summary>
    public class CO2 : Fluid 
    {
        //属性       
        private double R, s300, h300;
        private double[] UpperBound;
        private double[] LowerBound;

        private bool initBasicData(double p, double T)
        {
            double dDegreeT = T - 273.15;
            if (p <= UpperBound[0] && p >= LowerBound[0] && dDegreeT <= UpperBound[1] && dDegreeT >= LowerBound[1])
            {
                BasicData = "二氧化碳相对分子量44.01g/mol； 标准大气压下熔点 216.55K；气体常数 188.91 J/kgK； 临界压力 7.382 MPa；临界温度 304.19K； 临界密度 468.0 kg/m**3。";
                return true;
            }
            BasicData = "所给出查询参数条件越界。可接受的参数范围是：\r\n";
            BasicData = BasicData + LowerBound[0].ToString() + " Pa <= p <= " + UpperBound[0] + " Pa，\r\n";
            BasicData = BasicData + LowerBound[1].ToString() + " degree C <= t <= " + UpperBound[1] + " degree C。";
            return false;
        }

        public CO2(double p, double T)
        {
            this.R = 188.91;
            this.UpperBound = new double[2] { 1000000.0, 700 };
            this.LowerBound = new double[2] { 0.000001, 0 };
            // Entropy and enthalpy at 300 K and 101325 Pa, before the later division by 1000.
            this.s300 = 4863.1;
            this.h300 = 214330;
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
                // Temperature reduced by 195 K; the collision term is a power law plus two
                // decaying exponentials of it.
                double T1 = T / 195;
                double dOmega1 = b * Math.Pow(T1, c);
                double dOmega2 = d * Math.Exp(m * T1);
                double dOmega3 = n * Math.Exp(q * T1);
                double dOmega = dOmega1 + dOmega2 + dOmega3;
                // With no correction, dOmega_Dot equals dOmega.
                double B1 = 0;
                double dOmega_Dot = dOmega + B1;
                double T_Dot = Math.Pow(44.01 * T, 0.5);
                double ETA = a * T_Dot;
                double ETA_Dot = dOmega_Dot * 3.94 * 3.94;
                double ETA_star = ETA / ETA_Dot;
                // Stored scaled by 1e6, while the unscaled ETA_star feeds conductivity and the
                // Prandtl ratio.
                Value[9] = ETA_star * 1000000;
                Value[2] = p / (R * T);
                Value[3] = 1 / Value[2];
                double T_kiloK = T / 1000;
                // cp/R as a cubic in kilokelvin; cv/R is Cp0 − 1, so Value[12] = Cp0/(Cp0 − 1) and
                // the sound speed is sqrt(k·R·T).
                double Cp0 = 2.381 + 8.832 * T_kiloK - 6.737 * T_kiloK * T_kiloK + 2.063 * T_kiloK * T_kiloK * T_kiloK;
                Value[10] = Cp0 * R / 1000;
                Value[11] = (Cp0 - 1) * R / 1000;
                Value[12] = Cp0 / (Cp0 - 1);
                Value[8] = Math.Sqrt(Value[12] * R * T);
                // miu is the excess of cp/R over 2.5; z scales the 3.75·η·R conductivity.
                double miu = Cp0 - 2.5;
                double sigama = 2 + 10.5 * Math.Pow(T / 304.2, 2);
                double gama = 0.616324227 + 1.31683 * Math.Pow(0.239, 2);
                double alpha = 0.215 + 0.28288 * miu - 1.061 * gama + 0.26665 * sigama;
                double beta = 0.6366 + gama * sigama + 1.061 * miu * gama;
                double z = 1 + miu * alpha / beta;
                Value[6] = 3.75 * ETA_star * z * R;
                // Since λ = 3.75·η·z·R, this reduces to Cp0/(3.75·z).
                Value[7] = ETA_star * Cp0 * R / Value[6];
                double T300 = 300;
                double T300_kiloK = T300 / 1000;
                // I1–I4 integrate Cp0/T term by term from 300 K, so each is zero at T = 300 K.
                double I1 = 2.381 * Math.Log(T_kiloK / T300_kiloK);
                double I2 = 8.832 * (T_kiloK - T300_kiloK);
                double I3 = -6.737 * (Math.Pow(T_kiloK, 2) - Math.Pow(T300_kiloK, 2)) / 2;
                double I4 = 2.063 * (Math.Pow(T_kiloK, 3) - Math.Pow(T300_kiloK, 3)) / 3;
                double Is = I1 + I2 + I3 + I4;
                // Clears rounding residue, so at 300 K and 101325 Pa entropy is exactly s300, i.e.
                // 4.8631.
                if (Math.Abs(Is) <= 0.00001) Is = 0;
                Value[4] = s300 + R * (Is - Math.Log(p / 101325));
                Value[4] = Value[4] / 1000;
                // tRatio·300 K equals T − 300 K; each J term is a factored difference, e.g. (τ² −
                // τ0²)/2 = (τ − τ0)(τ + τ0)/2.
                double tRatio = T_kiloK / T300_kiloK - 1;
                double J0 = 2.381;
                double J1 = 8.832 / 2 * (T_kiloK + T300_kiloK);
                double J2 = -6.737 / 3 * (T_kiloK * T_kiloK + T_kiloK * T300_kiloK + T300_kiloK * T300_kiloK);
                double J3 = 2.063 / 4 * (T_kiloK * T_kiloK + T300_kiloK * T300_kiloK) * (T_kiloK + T300_kiloK);
                // tRatio times the mean cp/R bracket gives the cp/R integral divided by 300 K.
                double Ih = tRatio * (J0 + J1 + J2 + J3);
                if (Math.Abs(Ih) <= 0.00001) Ih = 0;
                // At 300 K this yields h300, i.e. 214.33 after scaling.
                Value[5] = h300 + T300 * R * Ih;
                Value[5] = Value[5] / 1000;
            }
        }
    }
}
