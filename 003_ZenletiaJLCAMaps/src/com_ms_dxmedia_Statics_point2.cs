/*
 * Implements a callable closure that matches its single argument against five clause patterns in
 * turn and runs the body of the first clause that matches. apply binds the argument, and m74512
 * tries each clause matcher in a fixed order. Each matcher returns either a stream of binding
 * frames or KStream.theEmptyStream, and the first frame from the first non-empty result is
 * adjoined to the environment before that clause's body runs. Multi-step matches chain through
 * flatmap over GenericInternalFunction continuations, and call dispatches their integer labels
 * back into this object. Guard helpers call m66744 with each candidate binding and keep the frame
 * only for results that are not FALSE.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// All behaviour lives in apply and the clause helpers below. Every helper threads a Frame of
	/// bindings and returns a Flowable, and KStream.theEmptyStream means "no match" throughout.
	/// </summary>
	public class com_ms_dxmedia_Statics_point2 : ClosureAtom
	{
		/// <summary>
		/// The base ClosureAtom keeps the defining environment, and apply starts its lookups from
		/// that this.env.
		/// </summary>
		public com_ms_dxmedia_Statics_point2(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Entry point for a call. Only args is used; exp is ignored here.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// mmpat binds the argument list to the z166705 pattern variable, and m74512 reads that
			// binding back from the returned environment.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return m74512(env, globals);
		}
		
		/// <summary>
		/// Runs the first of five clauses whose matcher accepts the argument. Clauses 1 and 3 share
		/// the m66754 shape, and clauses 2 and 4 share the z166783 shape; within each pair only the
		/// guards differ. When both members of a pair would accept, the order below decides which
		/// body runs, so reordering the branches changes behaviour.
		/// </summary>
		public Flowable m74512(Environment env, Globals globals)
		{
			// Only the head of the bound value is matched, so one argument is expected.
			Sexp obj = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable ret = null;
			// Each matcher starts from the empty frame PairFrame.nil and extends it with its own
			// bindings.
			Frame cframe = PairFrame.nil;
			// Clause 1 matches (m66754 (m66778 a b) x y), where both x and y must pass the
			// z166745/m67160 guard. Only the first solution's frame is adjoined, and any further
			// solutions are ignored.
			if ((ret = m74526(obj, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return z174527(env, globals);
			}
			else if ((ret = z174539(obj, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((ret = z174553(obj, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return m74554(env, globals);
			}
			else if ((ret = m74566(obj, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((ret = z174567(obj, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) ret.getHead());
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher. It binds nothing and does not inspect expr or env.
		/// </summary>
		public Flowable z174567(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Clause 4 matcher. It accepts only an expression whose functor is z166783, then passes
		/// that expression's argument list (cdr) to z174565.
		/// </summary>
		public Flowable m74566(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return z174565(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument as m67124 and filters it through the z167177 guard (m74560).
		/// Each surviving frame then continues through label 13 (m74556) with the remaining
		/// arguments. An empty argument list fails at once.
		/// </summary>
		public Flowable z174565(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = m74560(m74558(exp.car, cframe, env, globals), env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly one remaining argument. For (z166783 x y), once x is consumed exp is
		/// (y): exp.cdr is nil, so y is bound as z167125 and guarded. Zero remaining, or two or
		/// more, fail.
		/// </summary>
		public Flowable m74556(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m74564(m74562(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for z167125. It evaluates z174561 with the candidate frame adjoined. An
		/// empty result rejects the frame, and a single result keeps it unless that result is
		/// FALSE. A multi-valued result is flattened through label 12, which yields the frame once
		/// for each value that is not FALSE.
		/// </summary>
		public Flowable m74564(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				// The frame must be adjoined so that the guard's lookup of z167125 sees this
				// candidate's binding.
				v = z174561(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
					if (v != Globals.FALSE) v = matchresult;
					else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 12, matchresult));
					// The result is either the original frame, the empty stream, or a stream with
					// one copy of the frame per accepted guard value.
					return v;
			}
		}
	
		/// <summary>
		/// Guard expression: calls m66744 with the two-element list (z167125, z167177()), built by
		/// consing onto Compound.nil.
		/// </summary>
		public Flowable z174561(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).
            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                cross(
                    Compound.consFunc,
                    env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).
                                apply(Compound.nil, null, globals).
                                cross(
                                    Compound.consFunc,
                                    Compound.nil)),
                                null, globals);
		}
	
		/// <summary>
		/// Binds the expression as z167125 and returns the extended frame as the match result.
		/// </summary>
		public Flowable m74562(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filter rule as m74564, but for the argument bound as m67124. It evaluates z174557
		/// and uses label 11 for multi-valued results.
		/// </summary>
		public Flowable m74560(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = z174557(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 11, matchresult));
				return v;
			}
		}
	
		/// <summary>
		/// Calls m66744 with (m67124, z167177()), mirroring z174561 for the earlier argument.
		/// </summary>
		public Flowable z174557(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(
            env.lookupVariable(
                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).
                cross(
                    Compound.consFunc,
                    env.lookupVariable(
                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).
                                apply(Compound.nil, null, globals).
                                cross(Compound.consFunc, Compound.nil)),
                                null, globals);
		}
	
		/// <summary>
		/// Binds the expression as m67124 and returns the extended frame.
		/// </summary>
		public Flowable m74558(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
	
		/// <summary>
		/// Body of clause 3. Two calls run first, and each is forced to all solutions so its whole
		/// result is produced before the return value is built: m66816 on z166817, then z171483 on
		/// z166775, which is the first element bound inside the nested m66778 pattern. The result
		/// is m66766 applied to two arguments. The first is built by starting from
		/// m66732(z166821()) and folding the constants m66822, z166823 and z174555 in turn through
		/// z166731. The second is m66768 applied to z166795 of m67124 and z166795 of z167125.
		/// </summary>
		public Flowable m74554(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).
            apply(
                env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                        apply(
                            env.lookupVariable(
                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                                apply(
                                    env.lookupVariable(
                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                                            apply(
                                                env.lookupVariable(
                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).
                                                    apply(
                                                        env.lookupVariable(
                                                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).
                                                            apply(Compound.nil, null, globals).
                                                            cross(Compound.consFunc, Compound.nil), null, globals).
                                                cross(
                                                    Compound.consFunc,
                                                    ((Sexp)
                                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).
                                                        cross(Compound.consFunc, Compound.nil)),
                                                null, globals).
                                cross(Compound.consFunc,
                                        ((Sexp)
                                            pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).
                                            cross(Compound.consFunc, Compound.nil)),
                                    null, globals).
                            cross(Compound.consFunc,
                                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z174555).
                                        cross(Compound.consFunc, Compound.nil)),
                                null, globals).
            cross(
                Compound.consFunc,

                env.lookupVariable(
                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).
                            apply(
                                env.lookupVariable(
                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
                                        apply(
                                            env.lookupVariable(
                                                pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).
                                                cross(
                                                    Compound.consFunc,
                                                    Compound.nil), null, globals).
                                cross(
                                    Compound.consFunc,
                                    env.lookupVariable(
                                        pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
                                            apply(
                                                env.lookupVariable(
                                                    pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                                                    cross(Compound.consFunc, Compound.nil), null,
                                                globals).
                                                cross(Compound.consFunc, Compound.nil)),
                                    null, globals).
                            cross(Compound.consFunc, Compound.nil)),
                        null, globals);
	}
	
		/// <summary>
		/// Clause 3 matcher. It requires functor m66754, then passes the argument list to m74552.
		/// </summary>
		public Flowable z174553(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return m74552(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// The first argument must itself match the nested m66778 pattern via m74542, with no
		/// guard. Each resulting frame continues through label 10 (m74540) with the rest.
		/// </summary>
		public Flowable m74552(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = m74542(exp.car, cframe, env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second argument: it is bound as m67124 and filtered by the z167177 guard (z174547), then
		/// label 9 continues with what remains.
		/// </summary>
		public Flowable m74540(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = z174547(z174545(exp.car, cframe, env, globals), env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third and last argument: exactly one must remain, and it is bound as z167125 and
		/// filtered by z174551. Clause 3 therefore accepts exactly three arguments.
		/// </summary>
		public Flowable z174543(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z174551(z174549(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Guard filter for z167125 in clause 3. It evaluates m74548, with multi-valued results
		/// going through label 8.
		/// </summary>
		public Flowable z174551(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				// Adjoining the frame lets m74548 see this candidate's z167125 binding.
				v = m74548(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 8, matchresult));
				return v;
			}
		}
	
		/// <summary>
		/// Calls m66744 on (z167125, z167177()); the same form as z174561.
		/// </summary>
		public Flowable m74548(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
            m66744).
            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).
                    cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	
		/// <summary>
		/// Binds clause 3's third argument as z167125.
		/// </summary>
		public Flowable z174549(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
	
		/// <summary>
		/// Guard filter for m67124 in clause 3. It evaluates m74544, with multi-valued results
		/// going through label 7.
		/// </summary>
		public Flowable z174547(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = m74544(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream()) 
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 7, matchresult));
				return v;
			}
		}
	
		/// <summary>
		/// Calls m66744 on (m67124, z167177()).
		/// </summary>
		public Flowable m74544(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
            m66744).
            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).
                cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167177).apply(Compound.nil, null, globals).
                    cross(Compound.consFunc, Compound.nil)), null, globals);
		}
	
		/// <summary>
		/// Binds clause 3's second argument as m67124.
		/// </summary>
		public Flowable z174545(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
	
		/// <summary>
		/// Nested pattern for clause 3's first argument: the value must have functor m66778, and
		/// its arguments go to z174541.
		/// </summary>
		public Flowable m74542(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return z174541(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two arguments. For example, (m66778 a b) binds z166775 to a and z166751
		/// to b, while one or three arguments fail. No guard is applied here.
		/// </summary>
		public Flowable z174541(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Clause 2 matcher. It requires functor z166783, then passes the argument list to m74538.
		/// </summary>
		public Flowable z174539(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null) return m74538(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument is bound as m67124 and filtered by the z166745/m67160 guard
		/// (z174533). Label 6 continues with the rest.
		/// </summary>
		public Flowable m74538(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = z174533(z174531(exp.car, cframe, env, globals), env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one argument must remain; it is bound as z167125 and guarded. Clause 2 therefore
		/// takes exactly two arguments.
		/// </summary>
		public Flowable z174529(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) return z174537(z174535(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
	
		/// <summary>
		/// Guard filter for z167125 in clause 2. It evaluates m74534, with label 5 for multi-valued
		/// results.
		/// </summary>
		public Flowable z174537(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = m74534(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 5, matchresult));
				return v;
			}
		}
		
		/// <summary>
		/// Calls m66744 on (z167125, z166745(m67160)), where the constant m67160 is passed as the
		/// single argument to z166745.
		/// </summary>
		public Flowable m74534(Environment env, Globals globals)
		{
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
                m66744).
                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                    cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
                        apply(
                            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).
                                cross(Compound.consFunc, Compound.nil), null, globals).
                            cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds clause 2's last argument as z167125.
		/// </summary>
		public Flowable z174535(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard filter for m67124 in clause 2. It evaluates m74530, with label 4 for multi-valued
		/// results.
		/// </summary>
		public Flowable z174533(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = m74530(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 4, matchresult));
				return v;
			}
		}
	
		/// <summary>
		/// Calls m66744 on (m67124, z166745(m67160)).
		/// </summary>
		public Flowable m74530(Environment env, Globals globals)
		{
            return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
                m66744).
                apply(
                    env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).
                        cross(Compound.consFunc,
                            env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
                                apply(
                                    ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).
                                        cross(Compound.consFunc, Compound.nil), null, globals).
                                cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds clause 2's first argument as m67124.
		/// </summary>
		public Flowable z174531(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}

		/// <summary>
		/// Body of clause 1. It is built like m74554, except that the last constant in the z166731
		/// fold is m74528 rather than z174555. The two forced calls, m66816 then z171483, run in
		/// the same order before the result is built.
		/// </summary>
		public Flowable z174527(Environment env, Globals globals)
		{
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).
            apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                    apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                        apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).
                            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).
                                apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).
                                    apply(Compound.nil, null, globals).
                                    cross(Compound.consFunc, Compound.nil), null, globals).
                            cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).
                                cross(Compound.consFunc, Compound.nil)), null, globals).
                        cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).
                            cross(Compound.consFunc, Compound.nil)), null, globals).
                        cross(Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m74528).
                            cross(Compound.consFunc, Compound.nil)), null, globals).
            cross(Compound.consFunc,
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).
                    apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
                        apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil),
                            null, globals).
                        cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).
                            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                                cross(Compound.consFunc, Compound.nil), null, globals).
                            cross(Compound.consFunc, Compound.nil)), null, globals).
                    cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Clause 1 matcher. It requires functor m66754, then passes the argument list to z174525.
		/// </summary>
		public Flowable m74526(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null) return z174525(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument goes through the nested m66778 match (z174515), and each frame
		/// continues via label 3 (z174513). An empty argument list fails.
		/// </summary>
		public Flowable z174525(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = z174515(exp.car, cframe, env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The second argument is bound as m67124 and filtered by the z166745/m67160 guard
		/// (m74520); label 2 continues with the rest.
		/// </summary>
		public Flowable z174513(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil) {
				Flowable ret = m74520(m74518(exp.car, cframe, env, globals), env, globals);
				return ret.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one argument must remain; it is bound as z167125 and filtered by m74524.
		/// </summary>
		public Flowable m74516(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil) return m74524(m74522(exp.car, cframe, env, globals), env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard filter for z167125 in clause 1. It evaluates z174521, with label 1 for
		/// multi-valued results.
		/// </summary>
		public Flowable m74524(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = z174521(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream()) 
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 1, matchresult));
				return v;
			}
		}
		
		/// <summary>
		/// Calls m66744 on (z167125, z166745(m67160)).
		/// </summary>
		public Flowable z174521(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
            m66744).
            apply(
                env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).
                    cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
                        apply(
                            ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).
                                cross(Compound.consFunc, Compound.nil), null, globals).
                            cross(Compound.consFunc, Compound.nil)),
                        null, globals);
		}
	
		/// <summary>
		/// Binds clause 1's third argument as z167125.
		/// </summary>
		public Flowable m74522(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard filter for m67124 in clause 1. It evaluates z174517, with label 0 for multi-valued
		/// results.
		/// </summary>
		public Flowable m74520(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
			else {
				Flowable v = null;
				v = z174517(env.adjoin((Frame) matchresult), globals);
				if (v == KStream.theEmptyStream) v = KStream.theEmptyStream;
				else if (v.isSingletonStream())
						if (v != Globals.FALSE) v = matchresult;
						else v = KStream.theEmptyStream;

				else v = v.flatmap(new GenericInternalFunction(this, 0, matchresult));
				return v;
			}
		}
		
		/// <summary>
		/// Calls m66744 on (m67124, z166745(m67160)).
		/// </summary>
		public Flowable z174517(Environment env, Globals globals)
		{
        return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.
            m66744).
            apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).
                cross(Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).
                    apply(
                        ((Sexp)pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m67160).
                            cross(Compound.consFunc, Compound.nil), null, globals).
                cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds clause 1's second argument as m67124.
		/// </summary>
		public Flowable m74518(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Nested m66778 match for clause 1's first argument; same check as m74542.
		/// </summary>
		public Flowable z174515(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null) return m74514(((Compound)exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same exactly-two-arguments rule as z174541: binds z166775 to the first and z166751 to
		/// the second.
		/// </summary>
		public Flowable m74514(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
	    			return cframe;
			}
			else return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Labels 0, 1, 4, 5, 7, 8, 11 and 12
		/// are guard filters: state[0] is the candidate frame and arg is one guard result. Labels
		/// 2, 3, 6, 9, 10 and 13 are sequence steps: state holds the remaining argument list,
		/// environment and globals, and arg is the frame built so far. Each label must match the
		/// number passed where its GenericInternalFunction is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable ret = null;
			switch (label) {
			case 0: 
				// A result that is not FALSE keeps the frame; FALSE yields no solution for this
				// result.
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 1: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 2: 
				// Clause 1's last argument, matched against the frame from the second-argument
				// step.
				ret = m74516((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 3: 
				// Clause 1's second argument, continuing from the nested m66778 match.
				ret = z174513((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 4: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 5: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 6: 
				// Clause 2's last argument.
				ret = z174529((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 7: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 8: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 9: 
				// Clause 3's last argument.
				ret = z174543((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 10: 
				// Clause 3's second argument, continuing from the nested m66778 match.
				ret = m74540((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			case 11: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 12: 
				if (arg != Globals.FALSE) ret = (Flowable) state[0];
				else return KStream.theEmptyStream;

	   			break;
			case 13: 
				// Clause 4's last argument.
				ret = m74556((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
			}
			// A label not listed above leaves ret as null.
			return ret;
		}
	}
}
