/*
 * Computes helium properties from p in Pa and T in K with a temperature-dependent volume
 * correction b, so v = R·T/p + b. After initBasicData accepts the Celsius and pressure range, the
 * constructor evaluates b and its derivative bt. Density, entropy and enthalpy are derived from
 * these, while the heat capacities stay constant and transport values use T/273.15 and p/1e5.
 */
using System;

namespace GaldaZo
{
    public class HELI: Fluid 
    {
        //属性
        private double[] c;
        private double pv, Tv, R, cp0, cv0, s0, h0;
        private double b, bt, ct1, ct2;
        private double[] UpperBound;
        private double[] LowerBound;

        private bool initBasicData(double p, double T)
        {
            double dDegreeT = T - 273.15;
            if (p <= UpperBound[0] && p >= LowerBound[0] && dDegreeT <= UpperBound[1] && dDegreeT >= LowerBound[1])
            {
                BasicData = "氦气分子量 4.003E-3 kg/mol； 标准大气压下沸点 -268.94 摄氏度； 熔点 -267.96 摄氏度； 气体常数 2077.1 J/kgK； 临界压力 0.220 MPa； 临界密度 69.3 kg/m**3。";
                return true;
            }
            BasicData = "所给出查询参数条件越界。可接受的参数范围是：\r\n";
            BasicData = BasicData + LowerBound[0].ToString() + " Pa <= p <= " + UpperBound[0] + " Pa，\r\n";
            BasicData = BasicData + LowerBound[1].ToString() + " degree C <= t <= " + UpperBound[1] + " degree C。";
            return false;
        }

        public HELI(double p, double T)
        {
            this.c = new double[5] { 0.0009489433, 0.0009528079, 0.0342068, 0.00273947, 0.000940912 };
            this.R = 2077.1;
            this.cp0 = 5198;
            this.cv0 = 3121;
            this.s0 = 28016;
            this.h0 = 5557;
            this.UpperBound = new double[2] { 10000000.0, 1000 };
            this.LowerBound = new double[2] { 0.0000001, -100 };
            if (initBasicData(p, T) == true)
            {
                Value[0] = p;
                Value[1] = T;
                pv = p / 100000.0;
                Tv = T / 273.15;
                // b = c0 + c1/ct1 + c3/ct2 and bt is db/dT. Across the accepted −100 to 1000 °C
                // range ct1 stays negative, so it never reaches zero.
                ct1 = 1 - c[2] * T;
                ct2 = 1 + c[4] * T;
                b = c[0] + c[1] / ct1 + c[3] / ct2;
                bt = c[1] * c[2] / Math.Pow(ct1,2) - c[3] * c[4] / Math.Pow(ct2,2);
                Value[2] = p / (R * T + b * p);
                Value[3] = 1 / Value[2];
                // The −bt·p and (b − T·bt)·p terms follow from v = R·T/p + b; at T = 273.15 K and
                // p = 1e5 Pa both logarithms are zero.
                Value[4] = cp0 * Math.Log(Tv) - R * Math.Log(pv) - bt * p + s0;
                Value[4] = Value[4] / 1000.0;
                Value[5] = cp0 * T + (b - bt * T) * p + h0;
                Value[5] = Value[5] / 1000.0;
                Value[6] = 0.1448 * Math.Pow(Tv,0.68) * (1 + 0.0001665 * Math.Pow(Tv,1.17) / Math.Pow(Tv,1.85));
                // Depends on pressure only.
                Value[7] = 0.666 / (1 + 0.0001665 * Math.Pow(pv,1.17) / Math.Pow(pv,1.85));
                Value[8] = (1 + b * p / (R * T)) * Math.Sqrt(R * T * cp0 / cv0);
                // At T = 273.15 K this gives 18.55 after scaling.
                Value[9] = 0.00001855 * Math.Pow(Tv,0.68);
                Value[9] = Value[9] * 1000000.0;
                Value[10] = cp0 / 1000.0; Value[11] = cv0 / 1000.0; Value[12] = cp0 / cv0;
            }
        }
    }
}
