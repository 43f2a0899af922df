/*
 * Implements part of a rule's pattern matching as chained steps that pass a Flowable along, where
 * a successful match is the Frame itself and a failure is KStream.theEmptyStream. Matchers such as
 * m65332 and z165329 check a compound's functor and pass only its argument list on. Per-element
 * steps (m65328, z165309, m65314, z165319) bind the first element into the frame, run a guard on
 * that frame, and then flatmap a GenericInternalFunction carrying the rest of the list, env and
 * globals. Each guard evaluates a test built by applying the function bound to z164689 in env
 * adjoined with the new frame, so every test can read the bindings just made.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Keys = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_emm00_nmtq;
namespace Zenletia.JLCA.Maps
{
    public partial class com_ms_dll_DllLib_copy : ClosureAtom
    {
        /// <summary>
        /// Builds the list (value of m64558, result of applying m64690 to (z164971 called with no
        /// arguments, constant m392)) by consing onto Compound.nil, then applies z164689 to it. It
        /// has the same shape as z165315 but calls z164971 where z165315 calls z164925. Nothing in
        /// this file calls it.
        /// </summary>
        public Flowable z165339(Environment env, Globals globals)
        {
            return ((Flowable)env.lookupVariable(Keys.xxxx.z164689)).apply(((Flowable)env.lookupVariable(Keys.xxxx.m64558)).cross(Compound.consFunc, ((Flowable)env.lookupVariable(Keys.xxxx.m64690)).apply(((Flowable)env.lookupVariable(Keys.xxxx.z164971)).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)Keys.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m64558 to the matched expression and returns the extended frame as the match
        /// result. Callers must use this return value, because the result of addBinding is what
        /// gets returned. It binds the same key as m65316.
        /// </summary>
        public Flowable m65340(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Keys.xxxx.m64558, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for a frame from a binder. An empty match stays empty; otherwise m65334 is
        /// evaluated in env adjoined with the frame, so the test sees the new bindings.
        /// </summary>
        public Flowable z165337(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            Flowable dummyVar164720 = null;
            dummyVar164720 = this.m65334(env.adjoin((Frame)matchresult), globals);
            // There are three outcomes. An empty test result rejects the frame. A single value
            // keeps matchresult unless that value is Globals.FALSE (compared by reference). A
            // stream of several values is flatmapped. For example, a single non-FALSE value
            // returns the same frame object unchanged.
            if ((dummyVar164720 == KStream.theEmptyStream))
                dummyVar164720 = KStream.theEmptyStream;
            else
                if (dummyVar164720.isSingletonStream())
                if ((dummyVar164720 != Globals.FALSE))
                    dummyVar164720 = matchresult;
                else
                    dummyVar164720 = KStream.theEmptyStream;
            else
            {
                // For the multi-valued case, this instance, code 210 and the captured frame go
                // into a GenericInternalFunction, which flatmap applies to each test value.
                Flowable X = dummyVar164720;
                com_ms_dll_DllLib_copy Y = this;
                int Z = 210;
                object[] InternalParameters = new object[1];
                InternalParameters[0] = matchresult;
                dummyVar164720 = X.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return dummyVar164720;
        }

        /// <summary>
        /// Test used by z165337. It applies z164689 to (value bound to z164557, z164697 called with
        /// no arguments). z164557 must already be bound in env, which the adjoined frame provides.
        /// </summary>
        public Flowable m65334(Environment env, Globals globals)
        {
            return ((Flowable)env.lookupVariable(Keys.xxxx.z164689)).apply(((Flowable)env.lookupVariable(Keys.xxxx.z164557)).cross(Compound.consFunc, ((Flowable)env.lookupVariable(Keys.xxxx.z164697)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z164557, the key that m65334 reads, to the expression.
        /// </summary>
        public Flowable z165335(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Keys.xxxx.z164557, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Matches only compounds whose functor check against m64576 returns non-null. On success
        /// only the argument list (cdr) goes to z165331; otherwise the match fails with the empty
        /// stream.
        /// </summary>
        public Flowable m65332(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keys.xxxx.m64576)) != null)))
                return this.z165331(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires exactly two arguments, binding the first to z164573 and then the second to
        /// m64556. A list of any other length, such as one or three arguments, fails without
        /// binding anything.
        /// </summary>
        public Flowable z165331(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Keys.xxxx.z164573, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Keys.xxxx.m64556, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matcher for functor z164583. On success its argument list is walked by m65328.
        /// </summary>
        public Flowable z165329(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Keys.xxxx.z164583)) != null)))
                return this.m65328(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Handles one element and then defers the rest. An empty list fails instead of succeeding,
        /// so this step needs at least one remaining element.
        /// </summary>
        public Flowable m65328(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // z165311 binds the first element and z165313 guards it before the tail is looked
                // at, so a rejected first element prunes the match early.
                Flowable dummyVar164612 = this.z165313(this.z165311(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy Y = this;
                int Z = 209;
                // Saves exp.cdr, env and globals in that order for continuation code 209, which
                // flatmap runs once for each frame that passes the guard.
                object[] InternalParameters = new object[3];
                InternalParameters[0] = exp.cdr;
                InternalParameters[1] = env;
                InternalParameters[2] = globals;
                return dummyVar164612.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same walk as m65328, but it binds with m65316 (key m64558), guards with m65318 and
        /// continues with code 208. An empty list fails.
        /// </summary>
        public Flowable z165309(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable dummyVar164612 = this.m65318(this.m65316(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy Y = this;
                int Z = 208;
                object[] InternalParameters = new object[3];
                InternalParameters[0] = exp.cdr;
                InternalParameters[1] = env;
                InternalParameters[2] = globals;
                return dummyVar164612.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same walk again, binding z164703 through z165321, guarding with z165323 and continuing
        /// with code 207.
        /// </summary>
        public Flowable m65314(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                Flowable dummyVar164612 = this.z165323(this.z165321(exp.car, cframe, env, globals), env, globals);
                com_ms_dll_DllLib_copy Y = this;
                int Z = 207;
                object[] InternalParameters = new object[3];
                InternalParameters[0] = exp.cdr;
                InternalParameters[1] = env;
                InternalParameters[2] = globals;
                return dummyVar164612.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Final-element step: it succeeds only when exactly one element remains. It binds that
        /// element to m64708 through z165325 and guards it with z165327. Zero elements, or two or
        /// more, give the empty stream.
        /// </summary>
        public Flowable z165319(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
                return this.z165327(this.z165325(exp.car, cframe, env, globals), env, globals);
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Guard with the same three-way logic as z165337. Its test is m65324 and it flatmaps
        /// multi-valued results with code 206.
        /// </summary>
        public Flowable z165327(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            Flowable dummyVar164627 = null;
            dummyVar164627 = this.m65324(env.adjoin((Frame)matchresult), globals);
            if ((dummyVar164627 == KStream.theEmptyStream))
                dummyVar164627 = KStream.theEmptyStream;
            else
                if (dummyVar164627.isSingletonStream())
                if ((dummyVar164627 != Globals.FALSE))
                    dummyVar164627 = matchresult;
                else
                    dummyVar164627 = KStream.theEmptyStream;
            else
            {
                Flowable X = dummyVar164627;
                com_ms_dll_DllLib_copy Y = this;
                int Z = 206;
                object[] InternalParameters = new object[1];
                InternalParameters[0] = matchresult;
                dummyVar164627 = X.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return dummyVar164627;
        }

        /// <summary>
        /// Applies z164689 to (value of m64708, z164697 called with no arguments). It has the same
        /// shape as m65334, with m64708 as the first argument.
        /// </summary>
        public Flowable m65324(Environment env, Globals globals)
        {
            return ((Flowable)env.lookupVariable(Keys.xxxx.z164689)).apply(((Flowable)env.lookupVariable(Keys.xxxx.m64708)).cross(Compound.consFunc, ((Flowable)env.lookupVariable(Keys.xxxx.z164697)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m64708, which m65324 reads once z165327 adjoins the frame.
        /// </summary>
        public Flowable z165325(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Keys.xxxx.m64708, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard using m65320 as its test and code 205 for multi-valued results. An empty input or
        /// a single FALSE result rejects the frame.
        /// </summary>
        public Flowable z165323(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            Flowable dummyVar164627 = null;
            dummyVar164627 = this.m65320(env.adjoin((Frame)matchresult), globals);
            if ((dummyVar164627 == KStream.theEmptyStream))
                dummyVar164627 = KStream.theEmptyStream;
            else
                if (dummyVar164627.isSingletonStream())
                if ((dummyVar164627 != Globals.FALSE))
                    dummyVar164627 = matchresult;
                else
                    dummyVar164627 = KStream.theEmptyStream;
            else
            {
                Flowable X = dummyVar164627;
                com_ms_dll_DllLib_copy Y = this;
                int Z = 205;
                object[] InternalParameters = new object[1];
                InternalParameters[0] = matchresult;
                dummyVar164627 = X.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return dummyVar164627;
        }

        /// <summary>
        /// Applies z164689 to (value of z164703, z164697 called with no arguments). It differs from
        /// m65324 only in the first key.
        /// </summary>
        public Flowable m65320(Environment env, Globals globals)
        {
            return ((Flowable)env.lookupVariable(Keys.xxxx.z164689)).apply(((Flowable)env.lookupVariable(Keys.xxxx.z164703)).cross(Compound.consFunc, ((Flowable)env.lookupVariable(Keys.xxxx.z164697)).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds z164703, which m65320 needs to find in the adjoined environment.
        /// </summary>
        public Flowable z165321(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Keys.xxxx.z164703, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for frames from m65316. Its test is z165315 and multi-valued results flatmap with
        /// code 204.
        /// </summary>
        public Flowable m65318(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            Flowable dummyVar164595 = null;
            dummyVar164595 = this.z165315(env.adjoin((Frame)matchresult), globals);
            if ((dummyVar164595 == KStream.theEmptyStream))
                dummyVar164595 = KStream.theEmptyStream;
            else
                if (dummyVar164595.isSingletonStream())
                if ((dummyVar164595 != Globals.FALSE))
                    dummyVar164595 = matchresult;
                else
                    dummyVar164595 = KStream.theEmptyStream;
            else
            {
                Flowable X = dummyVar164595;
                com_ms_dll_DllLib_copy Y = this;
                int Z = 204;
                object[] InternalParameters = new object[1];
                InternalParameters[0] = matchresult;
                dummyVar164595 = X.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return dummyVar164595;
        }

        /// <summary>
        /// Same list as z165339, built with z164925 instead of z164971: (value of m64558, result of
        /// applying m64690 to (z164925 called with no arguments, m392)), passed to z164689.
        /// </summary>
        public Flowable z165315(Environment env, Globals globals)
        {
            return ((Flowable)env.lookupVariable(Keys.xxxx.z164689)).apply(((Flowable)env.lookupVariable(Keys.xxxx.m64558)).cross(Compound.consFunc, ((Flowable)env.lookupVariable(Keys.xxxx.m64690)).apply(((Flowable)env.lookupVariable(Keys.xxxx.z164925)).apply(Compound.nil, null, globals).cross(Compound.consFunc, ((Sexp)Keys.xxxxx.m392).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds m64558 for the z165309 walk. z165315 then reads this key.
        /// </summary>
        public Flowable m65316(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Keys.xxxx.m64558, (Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// Guard for frames from z165311, testing with m65310 and flatmapping multi-valued results
        /// with code 203. It follows the same empty, singleton and FALSE rules as the other guards.
        /// </summary>
        public Flowable z165313(Flowable matchresult, Environment env, Globals globals)
        {
            if ((matchresult == KStream.theEmptyStream))
                return KStream.theEmptyStream;
            Flowable dummyVar164600 = null;
            dummyVar164600 = this.m65310(env.adjoin((Frame)matchresult), globals);
            if ((dummyVar164600 == KStream.theEmptyStream))
                dummyVar164600 = KStream.theEmptyStream;
            else
                if (dummyVar164600.isSingletonStream())
                if ((dummyVar164600 != Globals.FALSE))
                    dummyVar164600 = matchresult;
                else
                    dummyVar164600 = KStream.theEmptyStream;
            else
            {
                Flowable X = dummyVar164600;
                com_ms_dll_DllLib_copy Y = this;
                int Z = 203;
                object[] InternalParameters = new object[1];
                InternalParameters[0] = matchresult;
                dummyVar164600 = X.flatmap(new GenericInternalFunction(Y, Z, InternalParameters));
            }

            return dummyVar164600;
        }
    } // class
} // namespace
