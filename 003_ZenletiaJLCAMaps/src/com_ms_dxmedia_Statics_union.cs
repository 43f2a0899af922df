/*
 * Dispatches one argument over seven clauses tried in order and runs the body of the first clause
 * that matches. Each clause is a chain of small matchers: a functor check, binders that add one
 * variable binding to a frame, and guards that evaluate a predicate in the environment extended by
 * that frame and drop the frame when the predicate yields FALSE. Matching moves from one list
 * element to the next through flatmap, which hands each surviving frame to call with a numeric
 * label, and call routes that label to the next matcher or guard filter. Bound values reach the
 * clause bodies only through the frame that z176979 adjoins to the environment. Clauses one, three
 * and five each force two side-effecting calls before building a nested result; clauses two, four
 * and six call the procedure in m66784 with no arguments; the last clause returns Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	/// <summary>
	/// Closure whose env field, set by the base constructor, is the environment the argument
	/// pattern is bound into by apply; all pattern variables and procedures are then reached
	/// through Environment.lookupVariable with keys held in the Maps class.
	/// </summary>
	public class com_ms_dxmedia_Statics_union : ClosureAtom
	{
		public com_ms_dxmedia_Statics_union(Environment env):base(env)
		{
		}
		
		/// <summary>
		/// The exp parameter is not read; the whole argument list is bound against the pattern
		/// variable z166705 with this.env as the base, and z176979 reads that variable back from
		/// the environment MUtils.mmpat returns.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			env = MUtils.mmpat(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705, args, this.env);
			return z176979(env, globals);
		}
		
		public Flowable z176979(Environment env, Globals globals)
		{
			// getHead yields the single expression every clause below matches against, so whatever
			// else z166705 holds does not affect the dispatch.
			Sexp sform2 = env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166705).getHead();
			Flowable fresult = null;
			// Each clause starts from the same empty frame, so bindings made while a clause fails
			// part-way never carry over to the next clause.
			Frame cframe = PairFrame.nil;
			// A matcher signals failure by returning the KStream.theEmptyStream instance, tested
			// by reference; any other result is a stream whose head is the first matching frame.
			// Clauses one and two check their operands against the constant m76984, three and four
			// against m77012, five and six against m77040, so an m66754 form that fails clause
			// one's checks but passes m77012's falls through to clause three.
			if ((fresult = m76994(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes z166775, m67124 and z167125 visible to the body, which
				// reads them by lookupVariable; only the first frame of the stream is used, later
				// ones are ignored.
				env = env.adjoin((Frame) fresult.getHead());
				return z176995(env, globals);
			}
			else if ((fresult = z177007(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fresult.getHead());
				// Clauses two, four and six share this body: the procedure bound to m66784 is
				// applied to an empty argument list, and the bindings just adjoined are not passed
				// to it directly.
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((fresult = m77022(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fresult.getHead());
				return z177023(env, globals);
			}
			else if ((fresult = z177035(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fresult.getHead());
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((fresult = m77050(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fresult.getHead());
				return z177051(env, globals);
			}
			else if ((fresult = z177063(sform2, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) fresult.getHead());
				return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66784).apply(Compound.nil, null, globals);
			}
			else if ((fresult = m77064(sform2, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				// Reached only when all six earlier clauses failed; the adjoined frame adds
				// nothing and the caller receives the empty list.
				env = env.adjoin((Frame) fresult.getHead());
				return Compound.nil;
			}
			else
				return Globals.FALSE;
		}
		
		/// <summary>
		/// Catch-all matcher: it ignores expr and returns the frame it was given, so it accepts any
		/// expression and adds no bindings.
		/// </summary>
		public Flowable m77064(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		
		/// <summary>
		/// Entry of clause six; wfeFunctorCheckExpression yields the expression when its functor is
		/// the one held in z166783 and null otherwise, and only the argument list after the functor
		/// (cdr) goes on to m77062.
		/// </summary>
		public Flowable z177063(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m77062(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the first argument to m67124 and guards it against m77040; for each frame that
		/// survives, flatmap resumes at label 20, which passes the remaining arguments to z177053.
		/// An empty argument list fails at once.
		/// </summary>
		public Flowable m77062(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z177057(z177055(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				// The state array order rest, env, globals must match the casts in case 20 of
				// call.
				return matchresult.flatmap(new GenericInternalFunction(that, 20, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element, so clause six needs exactly two arguments.
		/// Example: for (F a b) m77062 binds a and this gets (b); for (F a) it gets nil and fails;
		/// for (F a b c) it gets (b c), whose cdr is not nil, and fails.
		/// </summary>
		public Flowable z177053(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z177061(z177059(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the value bound by z177059. An empty match stays empty; otherwise the
		/// predicate is run and its outcome decides whether the candidate frame survives, the frame
		/// itself being returned rather than the predicate's value.
		/// </summary>
		public Flowable z177061(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				// The candidate frame is adjoined first so the predicate can read the z167125
				// binding that was just made.
				cresult = m77058(env.adjoin((Frame) matchresult), globals);
				// A predicate with no solutions rejects the frame.
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					// One solution: FALSE rejects the frame, any other value keeps it.
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					// Several solutions: case 19 of call tests each against FALSE and yields the
					// saved frame for each non-FALSE one, so the frame can come out more than
					// once. Example: solutions X, FALSE, Y give the frame twice.
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 19, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Predicate for z177061: applies the procedure in m66744 to the value of z167125 and to
		/// the result of applying z166745 to the single constant m77040.
		/// </summary>
		public Flowable m77058(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77040).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binder: extends the frame with z167125 bound to exp and always succeeds; the extended
		/// frame is the result, so callers must use the returned value.
		/// </summary>
		public Flowable z177059(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Same filtering as z177061, applied to the first operand with predicate m77054; several
		/// predicate solutions are filtered through label 18.
		/// </summary>
		public Flowable z177057(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = m77054(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 18, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Same test as m77058 against the same constant m77040, but on the m67124 value, so both
		/// operands of clause six face one check.
		/// </summary>
		public Flowable m77054(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77040).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the first operand to m67124 and always succeeds.
		/// </summary>
		public Flowable z177055(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause five. The two forced calls run first: forceAllSolutions evaluates every
		/// solution now, so their effects happen before the result is built, and their values are
		/// dropped. The result applies m66766 to two arguments: a value built from z166821 called
		/// with no arguments, wrapped by m66732, then by z166731 three times adding the constants
		/// m66822, z166823 and m77052 in that order; and m66768 applied to z166795 of m67124 and
		/// z166795 of z167125.
		/// </summary>
		public Flowable z177051(Environment env, Globals globals)
		{
			// Every argument list is assembled with cross and Compound.consFunc, ending in
			// Compound.nil.
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			// z166775 was bound by the inner form matcher m77038, so this call depends on that
			// match having run.
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77052).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry of clause five: the expression's functor must be the one held in m66754.
		/// </summary>
		public Flowable m77050(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z177049(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must itself be an m66778 form with two fields; label 17 then resumes
		/// with the remaining arguments in m77036.
		/// </summary>
		public Flowable z177049(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m77038(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 17, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second argument: bound to m67124 and checked against m77040 through m77044; label 16
		/// hands the rest to z177039.
		/// </summary>
		public Flowable m77036(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m77044(m77042(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 16, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last argument, required to be the only one left. Example: (m66754 (m66778 p q) a b)
		/// binds z166775 to p, z166751 to q, m67124 to a and z167125 to b; a fourth argument makes
		/// the list here two long and the clause fails.
		/// </summary>
		public Flowable z177039(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m77048(m77046(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the third operand; same three-way handling as z177061, with label 15 for
		/// several predicate solutions.
		/// </summary>
		public Flowable m77048(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z177045(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 15, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the z167125 value against the constant m77040 through the procedure in m66744.
		/// </summary>
		public Flowable z177045(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77040).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the last operand to z167125.
		/// </summary>
		public Flowable m77046(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the second operand with predicate z177041; label 14 filters several solutions.
		/// </summary>
		public Flowable m77044(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z177041(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 14, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Same check as z177045 but on the m67124 value.
		/// </summary>
		public Flowable z177041(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77040).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second operand to m67124.
		/// </summary>
		public Flowable m77042(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Inner form matcher shared in shape with m77010 and m76982: the functor must be the one
		/// in m66778.
		/// </summary>
		public Flowable m77038(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z177037(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires exactly two fields and binds them in order, first to z166775 and second to
		/// z166751. Example: (m66778 p q) gives both bindings; one field or three fields fail with
		/// the empty stream.
		/// </summary>
		public Flowable z177037(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry of clause four: same shape as clause six, functor from z166783, but its operands
		/// are checked against m77012.
		/// </summary>
		public Flowable z177035(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m77034(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First operand bound to m67124 and guarded against m77012; label 13 passes the rest to
		/// z177025.
		/// </summary>
		public Flowable m77034(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z177029(z177027(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 13, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element must remain, so the form takes two arguments; that element is bound
		/// to z167125 and guarded.
		/// </summary>
		public Flowable z177025(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z177033(z177031(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the second operand; label 12 filters several predicate solutions.
		/// </summary>
		public Flowable z177033(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = m77030(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 12, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the z167125 value against the constant m77012.
		/// </summary>
		public Flowable m77030(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77012).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second operand to z167125.
		/// </summary>
		public Flowable z177031(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the first operand; label 11 filters several predicate solutions.
		/// </summary>
		public Flowable z177029(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = m77026(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 11, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the m67124 value against the constant m77012.
		/// </summary>
		public Flowable m77026(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77012).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the first operand to m67124.
		/// </summary>
		public Flowable z177027(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause three: the same steps as z177051, except that the outermost z166731 wrap
		/// adds the constant m77024.
		/// </summary>
		public Flowable z177023(Environment env, Globals globals)
		{
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z171483).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77024).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry of clause three: same shape as clauses one and five, functor from m66754, operands
		/// checked against m77012.
		/// </summary>
		public Flowable m77022(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z177021(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument goes through the inner form matcher m77010; label 10 resumes with the
		/// remaining arguments in m77008.
		/// </summary>
		public Flowable z177021(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m77010(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 10, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second argument bound to m67124 and guarded against m77012; label 9 passes what is left
		/// to z177011.
		/// </summary>
		public Flowable m77008(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m77016(m77014(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 9, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Third argument, which must be the last one, bound to z167125 and guarded.
		/// </summary>
		public Flowable z177011(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m77020(m77018(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the third operand; label 8 filters several predicate solutions.
		/// </summary>
		public Flowable m77020(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z177017(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 8, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the z167125 value against the constant m77012.
		/// </summary>
		public Flowable z177017(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77012).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the third operand to z167125.
		/// </summary>
		public Flowable m77018(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the second operand; label 7 filters several predicate solutions.
		/// </summary>
		public Flowable m77016(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z177013(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 7, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the m67124 value against the constant m77012.
		/// </summary>
		public Flowable z177013(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m77012).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second operand to m67124.
		/// </summary>
		public Flowable m77014(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Inner form for clause three: the functor must be the one in m66778.
		/// </summary>
		public Flowable m77010(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z177009(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two fields, bound in order to z166775 and z166751; any other count fails.
		/// </summary>
		public Flowable z177009(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Entry of clause two: functor from z166783, operands checked against m76984.
		/// </summary>
		public Flowable z177007(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166783)) != null)
				return m77006(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First operand bound to m67124 and guarded; label 6 continues with the rest in z176997.
		/// </summary>
		public Flowable m77006(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = z177001(z176999(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 6, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The single remaining element is bound to z167125; an empty or longer remainder fails the
		/// clause.
		/// </summary>
		public Flowable z176997(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z177005(z177003(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the second operand; label 5 filters several predicate solutions.
		/// </summary>
		public Flowable z177005(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = m77002(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 5, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the z167125 value against the constant m76984.
		/// </summary>
		public Flowable m77002(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76984).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second operand to z167125.
		/// </summary>
		public Flowable z177003(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the first operand; label 4 filters several predicate solutions.
		/// </summary>
		public Flowable z177001(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = m76998(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 4, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the m67124 value against the constant m76984.
		/// </summary>
		public Flowable m76998(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76984).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the first operand to m67124.
		/// </summary>
		public Flowable z176999(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Body of clause one, tried first. The first forced call matches the other bodies; the
		/// second applies m66818 to z166795 of the z166775 value. The result applies z166819 to two
		/// arguments: z166731 applied to m66732 of the constant z166733 together with the constant
		/// z168549, and the same m66766 value that z177023 builds, with m76996 as its constant.
		/// </summary>
		public Flowable z176995(Environment env, Globals globals)
		{
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66816).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166817).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66818).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166819).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166733).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z168549).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66766).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166731).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66732).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166821).apply(Compound.nil, null, globals).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m66822).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.z166823).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, ((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76996).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66768).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166795).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Entry of clause one: functor from m66754, operands checked against m76984.
		/// </summary>
		public Flowable m76994(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66754)) != null)
				return z176993(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument must match the inner form m76982; label 3 resumes with the remaining
		/// arguments in m76980.
		/// </summary>
		public Flowable z176993(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m76982(exp.car, cframe, env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 3, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Second argument bound to m67124 and guarded against m76984; label 2 passes the rest to
		/// z176983.
		/// </summary>
		public Flowable m76980(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = m76988(m76986(exp.car, cframe, env, globals), env, globals);
				com_ms_dxmedia_Statics_union that = this;
				return matchresult.flatmap(new GenericInternalFunction(that, 2, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Last argument, which must be the only one left, bound to z167125 and guarded.
		/// </summary>
		public Flowable z176983(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return m76992(m76990(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard for the third operand; label 1 filters several predicate solutions.
		/// </summary>
		public Flowable m76992(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z176989(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 1, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the z167125 value against the constant m76984.
		/// </summary>
		public Flowable z176989(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76984).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the third operand to z167125.
		/// </summary>
		public Flowable m76990(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z167125, exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard for the second operand; label 0 filters several predicate solutions.
		/// </summary>
		public Flowable m76988(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable cresult = null;
				cresult = z176985(env.adjoin((Frame) matchresult), globals);
				if (cresult == KStream.theEmptyStream)
					cresult = KStream.theEmptyStream;
				else if (cresult.isSingletonStream())
				{
					if (cresult != Globals.FALSE)
						cresult = matchresult;
					else
						cresult = KStream.theEmptyStream;
				}
				else
				{
					Flowable matchresult2 = cresult;
					com_ms_dxmedia_Statics_union that = this;
					cresult = matchresult2.flatmap(new GenericInternalFunction(that, 0, new object[]{matchresult}));
				}
				return cresult;
			}
		}
		
		/// <summary>
		/// Checks the m67124 value against the constant m76984.
		/// </summary>
		public Flowable z176985(Environment env, Globals globals)
		{
			return env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66744).apply(env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124).cross(Compound.consFunc, env.lookupVariable(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166745).apply(((Sexp) Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxxx.m76984).cross(Compound.consFunc, Compound.nil), null, globals).cross(Compound.consFunc, Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Binds the second operand to m67124.
		/// </summary>
		public Flowable m76986(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m67124, exp));
			return cframe;
		}
		
		/// <summary>
		/// Inner form for clause one: the functor must be the one in m66778.
		/// </summary>
		public Flowable m76982(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.m66778)) != null)
				return z176981(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly two fields, bound in order to z166775 and z166751; any other count fails.
		/// </summary>
		public Flowable z176981(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166775, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_eynfejb00_nmtq.xxxx.z166751, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation entry used by every flatmap in this class: label selects the step to
		/// resume, state holds the values saved when the GenericInternalFunction was made, and arg
		/// is the element flatmap is currently passing along.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable fresult = null;
			switch (label)
			{
				
				// Filter labels 0, 1, 4, 5, 7, 8, 11, 12, 14, 15, 18 and 19: arg is one predicate
				// solution, and a non-FALSE solution yields the candidate frame saved in state[0].
				case 0: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 1: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				// Resume labels 2, 3, 6, 9, 10, 13, 16, 17 and 20: arg is the frame built so far,
				// and state holds the remaining argument list, the environment and globals in that
				// order.
				case 2: 
					fresult = z176983((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 3: 
					fresult = m76980((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 5: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 6: 
					fresult = z176997((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 7: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 8: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 9: 
					fresult = z177011((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 10: 
					fresult = m77008((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 12: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 13: 
					fresult = z177025((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 14: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 15: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 16: 
					fresult = z177039((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 17: 
					fresult = m77036((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 18: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 19: 
					if (arg != Globals.FALSE)
						fresult = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					
					break;
				
				case 20: 
					fresult = z177053((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
			}
			// A label outside 0 to 20 matches no case and returns null.
			return fresult;
		}
	}
}
