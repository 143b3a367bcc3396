/*
 * Computes air properties from pressure p in Pa and absolute temperature T in K inside the
 * constructor, storing them in the inherited Value slots. initBasicData checks the range first,
 * and only on success is anything stored. Density is solved iteratively by rof, which reads ct, so
 * ct must be set first. cp, cv, enthalpy, viscosity, conductivity, the cp·η/λ ratio, sound speed
 * and entropy then follow from that density.
 */
using System;

namespace GaldaZo
{
    /// <summary>
    /// 空气的基本热力性质对象的构造方法。
    /// 依据 通风工程 上册 中国建筑工业出版社 第三版 2009 p44－p51。
    /// </summary>
    public class AIR: Fluid 
    {
        ///属性
        private double[] c,b;
        /// <summary>
        /// Intermediates shared by the constructor steps; ct = c[4]/T³ is also read by rof.
        /// </summary>
        private double R,ct,cv0,cp0,cv,ro,ob,un,cvi,e,u,u0,eta0,lambda0,zr,roq,dc,alt,alv,cvis,s,s0;
        private double[] UpperBound;
        private double[] LowerBound;

        private bool initBasicData(double p, double T)
        {
            // Bounds hold pressure in Pa at index 0 and temperature in degrees Celsius at index 1,
            // so the Kelvin input is converted first; e.g. 373.15 K is checked as 100.
            double dDegreeT = T - 273.15;
            if (p <= UpperBound[0] && p >= LowerBound[0] && dDegreeT <= UpperBound[1] && dDegreeT >= LowerBound[1])
            {
                BasicData = "空气平均分子量29，气体常数 287.11 J/kgK。通常状态下组成为：78.03%氮气，20.95%氧气及少量稀有气体。";
                return true;
            }
            // On rejection the constructor skips every calculation, so Value stays unfilled and
            // BasicData holds the accepted range instead.
            BasicData = "所给出查询参数条件越界。可接受的参数范围是：\r\n";
            BasicData = BasicData + LowerBound[0].ToString() + " Pa <= p <= " + UpperBound[0] + " Pa，\r\n";
            BasicData = BasicData + LowerBound[1].ToString() + " degree C <= t <= " + UpperBound[1] + " degree C。";
            return false;
        }

        /// <summary>
        /// Fixed-point iteration on specific volume from the ideal-gas start v1 = R·T/p: v = v1·(1
        /// + (n − q/v + s/v²)/v). It stops at a relative change of 0.00025 or after 200 steps, and
        /// returns 1/v of the last iterate either way. Example: p = 101325 Pa and T = 300 K give v1
        /// ≈ 0.850 m³/kg.
        /// </summary>
        private double rof(double p, double T)
        {
            double v1,v2,v3;
            double e = 0.00025;
            double m, n, q, s, r;
            int i = 0;
            v1 = R * T / p;
            m = c[0] / (R * T);
            n = c[2] - ct - m;
            q = c[2] * (c[3] + ct) - m * c[1];
            s = c[2] * c[3] * ct;
            v2 = v1;
            v3 = 0;
            while( i < 200)
            {
                r = 1 + (n - q/v2 + s/Math.Pow(v2,2))/v2;
                v3 = v1 * r;
                if (Math.Abs(v2 - v3)/v3 - e <=0) break;
                i = i + 1;
                v2 = v3;
            }
            return 1/v3;
        }

        public AIR(double p, double T)
        {
            ///常数赋值
            c = new double[5] { 157.204, 0.000666782, 0.0015922, -0.0038018, 1498.62 };
            b = new double[5] { 3.688476, -0.001642285, 4.196653E-06, -2.986517E-09, 7.194228E-13 };
            R = 287.11;
            u0 = -5059;
            s0 = 2607.17;
            this.UpperBound = new double[2] { 10000000.0, 1000 };
            this.LowerBound = new double[2] { 0.0000001, -100 };
            if (initBasicData(p, T) == true)
            {
                ///状态参数
                Value[0] = p;
                Value[1] = T;
                // Must precede rof; at T = 300 K it is 1498.62/2.7e7 ≈ 5.55e-5.
                ct = c[4] / Math.Pow(T,3);
                ro = rof(p, T);
                Value[2] = ro;
                Value[3] = 1 / ro;
                ///中间参数
                cp0 = R * (b[0] + T * (b[1] + T * (b[2] + T * (b[3] + b[4] * T))));
                cv0 = cp0 - R;
                cv = 6 * R * ct * ro * (1 + c[2] * ro * (0.5 - c[3] * ro / 3)) + cv0;
                ob = R * Math.Pow((1/ro + c[2] * ( 1- c[3] * ro)) * (1 + 2 * ct * ro), 2);
                un = 2 * p / (R * T * Math.Pow(ro, 3)) - ct * c[2] * (1 - 2 * c[3] * ro) - 1 / Math.Pow(ro, 2) - c[2] * c[3] + c[0] * c[1] / (R * T);
                // cp is cv plus ob/un; both are stored divided by 1000.
                Value[10] = ob / un + cv; Value[10] = Value[10] / 1000; Value[11] = cv / 1000;
                ///相对内能：通过求内能差分也得到相对内能
                cvi = T * R * (b[0] - 1 + T * (b[1] / 2 + T * (b[2] / 3 + T * (b[3] / 4 + b[4] * T / 5.0))));
                e = c[0] * ro * (c[1] * ro / 2 - 1) - 3 * R * T * ct * ro * (1 + c[2] * ro * (0.5 - c[3] * ro / 3));
                u = e + cvi + u0; //内能线积分
                Value[5] = u + p / ro; Value[5] = Value[5] / 1000;
                ///输运系数
                eta0 = 0.0000015086 * Math.Sqrt(T) / (1 + 124.45 / T);
                Value[9] = eta0 * (1 + 0.001655 * (p / 101325 - 1) * Math.Pow(273.15 / T, 2.8));
                Value[9] = Value[9] * 1000000;
                ///导热系数
                lambda0 = 0.00264638 * Math.Sqrt(T) / (1 + 245.4 * Math.Pow(10,-12/T) / T);
                Value[6] = lambda0 + 0.00001703 * Math.Pow(ro, 1.23);
                ///声速
                zr = R * T * ro / p;
                roq = ro * ro;
                dc = 2 - zr * (ct * c[2] * roq * (1 - 2 * c[3] * ro) + (1 + c[2] * c[3] * roq) - c[0] * c[1] * roq / (R * T));
                // Value[12] briefly holds dc·cp/cv for the sound speed two lines down; it is
                // overwritten with cp/cv at the end, so that order must be kept.
                Value[12] = dc * Value[10] / Value[11];
                // cp·η/λ with the 1000 and 1e6 scalings undone.
                Value[7] = Value[10] * 1000 * Value[9] / (Value[6] * 1000000);
                Value[8] = Math.Sqrt(Value[12] * p / ro);
                ///熵
                alt = Math.Log(T);
                alv = Math.Log(1 / ro);
                cvis = R * ((b[0] - 1) * alt + T * (b[1] + T * (b[2] / 2 + T * (b[3] / 3 + T * b[4] / 4))));
                s = R * (alv - ro * c[2] * (1 - ro * c[3] / 2 + ct * (2 / c[2] + ro - 0 * c[3] * ro * ro)));
                Value[4] = cvis + s + s0; Value[4] = Value[4] / 1000;
                Value[12] = Value[10] / Value[11];
            }
        }
    }
}
