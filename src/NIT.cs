/*
 * Computes nitrogen properties from p in Pa and T in K in the constructor. initBasicData admits
 * −100 to 1000 °C and 1e-7 to 1e7 Pa. Only then is density solved by rof, which reads ct and so
 * must follow its assignment. Every later quantity derives from that density: cp and cv, enthalpy,
 * viscosity, a polynomial conductivity, the cp·η/λ ratio, sound speed and entropy.
 */
using System;

namespace GaldaZo
{
    /// <summary>
    /// 氮气的基本热力性质对象的构造方法。
    /// 依据 通风工程 上册 中国建筑工业出版社 第三版 2009 p47－p50。
    /// </summary>
    public class NIT: Fluid 
    {
        ///属性
        private  double[] c,b,a;
        /// <summary>
        /// Intermediates shared by the constructor steps; ct = c[4]/T³ is set once per construction
        /// and read by rof.
        /// </summary>
        private  double R,ct,cv0,cp0,cv,ro,ob,un,cvi,e,u,u0,eta0,lambda0,zr,roq,dc,alt,alv,cvis,s,s0;
        private  double[] UpperBound;
        private  double[] LowerBound;

        private bool initBasicData(double p, double T)
        {
            double dDegreeT = T - 273.15;
            if (p <= UpperBound[0] && p >= LowerBound[0] && dDegreeT <= UpperBound[1] && dDegreeT >= LowerBound[1])
            {
                BasicData = "氮气分子量 0.028016 kg/mol； 标准大气压下沸点 -195.80 摄氏度； 熔点 -210.0 摄氏度； 气体常数 296.78 J/kgK； 临界压力 3.396 MPa； 临界密度 304 kg/m**3。";
                return true;
            }
            BasicData = "所给出查询参数条件越界。可接受的参数范围是：\r\n";
            BasicData = BasicData + LowerBound[0].ToString() + " Pa <= p <= " + UpperBound[0] + " Pa，\r\n";
            BasicData = BasicData + LowerBound[1].ToString() + " degree C <= t <= " + UpperBound[1] + " degree C。";
            return false;
        }

        /// <summary>
        /// Fixed-point iteration on specific volume from the ideal-gas start R·T/p: v = v1·(1 + (n
        /// − q/v + s/v²)/v). It stops at a relative change of 0.00025 or after 200 steps, and
        /// returns 1/v of the last iterate whether or not it converged. Example: p = 101325 Pa and
        /// T = 300 K give v1 ≈ 0.879 m³/kg.
        /// </summary>
        private double rof(double p, double T)
        {
            double v1,v2,v3;
            double e=0.00025;
            double m,n,q,s,r;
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

        public NIT(double p, double T)
        {
            ///常数赋值
            this.c = new double[5] { 173.571, 0.000934109, 0.00177511, -0.00246645, 1499.14 };
            this.b = new double[5] { 3.771078, -0.001939065, 4.287664E-06, -2.810956E-09, 6.260205E-13 };
            this.a = new double[6] {0.0013106410,0.000092366747,-0.000000034616902,-0.0000000000050894990,
                0.000000000000010818806,0.000016175730}; 
            this.R = 296.78;
            this.u0 = -8082.61;
            this.s0 = 2311.59;
            this.UpperBound = new double[2] { 10000000.0, 1000 };
            this.LowerBound = new double[2] { 0.0000001, -100 };
            if (initBasicData(p, T) == true)
            {
                ///状态参数
                Value[0] = p;
                Value[1] = T;
                // At T = 300 K this is about 1499.14/2.7e7 ≈ 5.55e-5.
                ct = c[4] / Math.Pow(T, 3);
                ro = rof(p, T);
                Value[2] = ro;
                Value[3] = 1 / ro;
                ///中间参数
                cp0 = R * (b[0] + T * (b[1] + T * (b[2] + T * (b[3] + b[4] * T))));
                cv0 = cp0 - R;
                cv = 6 * R * ct * ro * (1 + c[2] * ro * (0.5 - c[3] * ro / 3)) + cv0;
                ob = R * Math.Pow((1/ro + c[2] * ( 1 - c[3] * ro)) * (1 + 2 * ct * ro), 2);
                un = 2 * p / (R * T * Math.Pow(ro, 3)) - ct * c[2] * ( 1 - 2 * c[3] * ro) - 1 / Math.Pow(ro, 2) - c[2] * c[3] + c[0] * c[1] / (R * T);
                // cp = cv + ob/un; both are stored divided by 1000.
                Value[10] = ob / un + cv; Value[10] = Value[10] / 1000; Value[11] = cv /1000;
                ///相对内能：通过求内能差分也得到相对内能
                cvi = T * R * (b[0] - 1 + T * (b[1] / 2 + T * (b[2] / 3 + T * (b[3] / 4 + b[4] * T/5))));
                e = c[0] * ro * (c[1] * ro / 2 - 1) - 3 * R * T * ct * ro * (1 + c[2] * ro * (0.5 - c[3] * ro / 3));
                u = e + cvi + u0; //内能线积分
                // Enthalpy h = u + p/ρ.
                Value[5] = u + p / ro; Value[5] = Value[5] / 1000;
                ///输运系数
                eta0 = 0.0000013974 * Math.Sqrt(T) / (1 + 107 / T); 
                Value[9] = eta0 * (1 + 0.00115 * (p/101325 -1) * Math.Pow(273.15 / T, 1.7));
                Value[9] = Value[9] * 1000000;
                ///导热系数
                lambda0 = a[0] + T * (a[1] + T * (a[2] + T * (a[3] + T * a[4])));
                Value[6] = lambda0 + a[5] * Math.Pow(ro, 1.23);
                ///声速
                zr = R * T * ro / p;
                roq = ro * ro;
                dc = 2 - zr * (ct * c[2] * roq * (1 - 2 * c[3] * ro) + (1 + c[2] * c[3] * roq) - c[0] * c[1] * roq / (R * T));
                // Holds dc·cp/cv only for the sound speed below; it is replaced by cp/cv at the
                // end, so that order must be kept.
                Value[12] = dc * Value[10] / Value[11];
                // cp·η/λ with the 1000 and 1e6 scalings removed.
                Value[7] = Value[10] * 1000 * Value[9] / (Value[6] * 1000000);
                Value[8] = Math.Sqrt(Value[12] * p / ro);
                ///熵
                alt = Math.Log(T);
                alv = Math.Log(1 / ro);
                // R times the integral of cv0/T, consistent with the cp0 polynomial.
                cvis = R * ( (b[0] - 1) * alt + T * (b[1] + T * (b[2] / 2 + T * (b[3] / 3 + T * b[4] / 4))));
                s = R * (alv - ro * c[2] * (1 - ro * c[3] / 2 + ct * (2 / c[2] + ro - 0 * c[3] * ro * ro )));
                Value[4] = cvis + s + s0; Value[4] = Value[4] / 1000;
                Value[12] = Value[10] / Value[11];
            }
        }
    }
}
