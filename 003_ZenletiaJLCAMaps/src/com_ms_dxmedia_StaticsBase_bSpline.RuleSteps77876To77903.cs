/*
 * Matches and filters argument frames for a rule in a stream-based evaluator built on the Kablok
 * runtime. z177877 accepts an expression only when WfeHelper.wfeFunctorCheckExpression passes it
 * against m77860, and m77876 then binds its two arguments into the frame. Three filters, z177885,
 * z177893 and z177899, each adjoin a match frame to the environment and run a test built by
 * m77882, m77890 or m77896. Each filter then keeps, drops or flatmaps that frame according to the
 * test's result. z177883, z177891, z177897 and z177903 each add one binding that m77882, m77890,
 * m77896 or m77902 looks up, and every test is a call to the function bound to m77880.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using System;

namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dxmedia_StaticsBase_bSpline : ClosureAtom
    {
        /// <summary>
        /// Evaluates the function bound to m77880 on two arguments. The first is the value of
        /// z177901. The second is m77888 called on two items: z177889 applied to the one-element
        /// list holding m67160, followed by m392. Each argument list is built right to left with
        /// cross and consFunc and ends in Compound.nil.
        /// </summary>
        public Flowable m77902(Environment env, Globals globals)
        {
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply((((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, Compound.nil)), null, globals)));
        }


        /// <summary>
        /// Returns the current frame extended with z177901 bound to exp, the variable that m77902
        /// reads; it has no failure path, so it never returns the empty stream.
        /// </summary>
        public Flowable z177903(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177901, exp));
            return cframe;
        }


        /// <summary>
        /// Filters one match frame with the test in m77896. The frame survives a true test, is
        /// dropped by a false one, and fans out when the test yields several values.
        /// </summary>
        public Flowable z177899(Flowable matchresult, Environment env, Globals globals)
        {
            // An empty incoming stream means no earlier match, so there is nothing to test.
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = null;

            // Adjoining the frame makes its bindings visible to the test, including z177895, which
            // z177897 adds.
            result = m77896(env.adjoin(((Frame)matchresult)), globals);
            // An empty result or a single Globals.FALSE drops the frame, and any other single
            // value passes the original frame through unchanged. A longer stream is flatmapped
            // through a GenericInternalFunction on this object tagged 2 and carrying the frame.
            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            else
                result = result.flatmap(new GenericInternalFunction(this, 2, new object[] { matchresult }));


            return result;
        }


        /// <summary>
        /// Same call shape as m77902, but its first argument is the value of z177895.
        /// </summary>
        public Flowable m77896(Environment env, Globals globals)
        {
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply((((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, Compound.nil)), null, globals)));
        }


        /// <summary>
        /// Binds z177895, the variable m77896 reads, and returns the extended frame.
        /// </summary>
        public Flowable z177897(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177895, exp));
            return cframe;
        }


        /// <summary>
        /// Same filter as z177899, but it tests with m77890 and tags its flatmap function 1.
        /// </summary>
        public Flowable z177893(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = null;

            result = m77890(env.adjoin(((Frame)matchresult)), globals);
            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            else
                result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));


            return result;
        }


        /// <summary>
        /// Same call shape as m77902, with the value of z177887 as the first argument.
        /// </summary>
        public Flowable m77890(Environment env, Globals globals)
        {
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77888).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177889).apply((((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m67160).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals)).cross(Compound.consFunc, Compound.nil)), null, globals)));
        }


        /// <summary>
        /// Binds z177887, which m77890 reads.
        /// </summary>
        public Flowable z177891(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177887, exp));
            return cframe;
        }


        /// <summary>
        /// Same filter again, testing with m77882 and using tag 0.
        /// </summary>
        public Flowable z177885(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;
            Flowable result = null;

            result = m77882(env.adjoin(((Frame)matchresult)), globals);
            if (result == KStream.theEmptyStream)
                result = KStream.theEmptyStream;
            else if (result.isSingletonStream())
                if (result != Globals.FALSE)
                    result = matchresult;
                else
                    result = KStream.theEmptyStream;
            else
                result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));


            return result;
        }


        /// <summary>
        /// Calls the m77880 function on the value of z177879 and on the result of calling z177881
        /// with an empty argument list.
        /// </summary>
        public Flowable m77882(Environment env, Globals globals)
        {
            return (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77880).apply((env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879).cross(Compound.consFunc, (env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177881).apply((Compound)Compound.nil, null, globals)).cross(Compound.consFunc, Compound.nil)), null, globals)));
        }


        /// <summary>
        /// Binds z177879, which m77882 reads.
        /// </summary>
        public Flowable z177883(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177879, exp));
            return cframe;
        }


        /// <summary>
        /// Entry point for matching. A null result from the functor check against m77860 yields the
        /// empty stream; otherwise the argument list after the functor is passed to m77876.
        /// </summary>
        public Flowable z177877(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77860)) != null)
            {
                return m77876(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Matches exactly two arguments and binds them in order; for (a b) the frame gains m77856
        /// = a and z177857 = b.
        /// </summary>
        public Flowable m77876(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Any other count, such as one or three arguments, fails with the empty stream.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.m77856, exp.car));
                exp = exp.cdr;
                // Advancing exp with cdr before reading car picks the second argument, and cframe
                // is reassigned so the returned frame carries both bindings.
                cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb01_nmtq.xxxx.z177857, exp.car));
                // After this step exp is the empty tail and is not read again.
                exp = exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
    }
}
