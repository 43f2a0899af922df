/*
 * A closure atom that rewrites one argument value by trying five pattern alternatives in a fixed
 * order and evaluating the body of the first one that matches. apply binds the call's arguments to
 * m33076 through mmpat. z135955 then takes the head of that binding and calls each alternative's
 * matcher with an empty PairFrame. A matcher returns either a Frame of bindings or
 * KStream.theEmptyStream. Patterns with several arguments are matched left to right: each step
 * binds one argument, runs a guard built on z135583, and passes every surviving frame to the next
 * step through flatmap and a GenericInternalFunction, whose integer label selects a branch in
 * call. All alternatives bind the same variable names (m33088, z133089, z133093, m33094), and each
 * body looks them up in the closure's environment adjoined with its own match frame.
 */
namespace Zenletia.JLCA.Maps
{
	using KStream          = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable         = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using sexpressions     = Zenletia.Kablok.Runtime.parser.sexpressions;
	using Compound         = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp             = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using ClosureAtom      = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using GenericInternalFunction   = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	
	/// <summary>
	/// A ClosureAtom whose matching state lives in frames and environments created per call; the
	/// only instance state is the environment passed to the constructor. The private matcher and
	/// guard methods are public because GenericInternalFunction calls back into this instance
	/// through call with an integer label and a captured state array.
	/// </summary>
	public class com_ms_directX_DirectDraw_setCooperativeLevel:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		
		/// <summary>
		/// The environment given here becomes this.env, the starting point apply hands to mmpat, so
		/// every variable the alternatives look up must resolve from it or from a match frame.
		/// </summary>
		public com_ms_directX_DirectDraw_setCooperativeLevel(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
			
		}
		
		/// <summary>
		/// Entry point for one rewrite. The caller's arguments are bound to m33076 by mmpat,
		/// starting from the closure's environment, and the bound value is then dispatched
		/// through the alternatives in z135955.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			// mmpat starts from the closure's environment, so every variable the alternatives look
			// up later comes from there, from this binding or from the frames their matchers build.
			env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076, args, this.env);
			return z135955(env, globals);
		}
		/// <summary>
		/// Tries the alternatives in order. Alternatives 1 and 3 both need functor z133097, and
		/// alternatives 2 and 4 both need functor m33104; within each pair only the guard on
		/// z133093 differs. When both guards of a pair hold, the earlier alternative wins, so
		/// reordering the branches changes results. Each branch keeps only the first frame of its
		/// match stream and ignores any further solutions.
		/// </summary>
		public Flowable z135955(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the m33076 binding is matched; further elements of that stream are
			// not examined here.
			Sexp expr_1074 = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33076).getHead();
			Flowable matchresult_1079 = null;
			// Every alternative is handed this same empty starting frame rather than a frame left
			// over from an earlier alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_1086 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Alternative 1 needs functor z133097 with exactly three arguments. The first is an
			// m33092 term with two parts, bound to m33088 and z133089. The second (z133093) and
			// the third (m33094) must each pass z135583 against m35584().
			if ((System.Object) (matchresult_1079 = z135969(expr_1074, cframe_1086, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Only the first solution frame is adjoined. Reassigning env makes the body's
				// lookups see this match's bindings before those of the closure environment.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult_1079.getHead());
				// Builds m33098(z133099(m33100(m33088), m35970), z133101(m33100(z133093),
				// z133147(m33080(m13128), m33100(m33094)))). Each argument list is formed by
				// crossing values with Compound.consFunc down to Compound.nil. C# evaluates the
				// innermost applies first, so m33100 runs on the bound parts before the outer
				// calls that consume its results.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33098).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133099).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m35970).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133101).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133147).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33100).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
			}
			
			else if ((System.Object) (matchresult_1079 = z135981(expr_1074, cframe_1086, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Reached only when alternative 1 produced no frame. Alternative 2 needs functor
				// m33104 with exactly two arguments, bound to z133093 and m33094, and each must
				// pass z135583 against m35584(). Its first frame is adjoined the same way.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult_1079.getHead());
				// Calls z133105 with five arguments: TRUE; m33106(z133107(), m33108()); the
				// constant m35970; z133109 over two m33110 triples; and m33080(m7352). The first
				// triple is z133111(), then m33112 of MUtils.theexecuting on a one-element
				// Compound of z133113 and z133093, then z133245(). The second triple uses m33094
				// in place of z133093 and ends with m33080(m13128). Zero-argument calls receive
				// Compound.nil as their list.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133105).apply(((Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33106).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133107).apply((Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33108).apply((Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m35970).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133109).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133245).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33110).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133111).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33112).apply(Zenletia.Kablok.Runtime.matcher.MUtils.theexecuting(new Compound((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133113, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Compound.nil), env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m13128).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33080).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m7352).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			
			else if ((System.Object) (matchresult_1079 = m35996(expr_1074, cframe_1086, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Alternative 3 has the same shape as alternative 1: functor z133097, an m33092
				// pair, then z133093 and m33094. Its guard on z133093 compares against
				// m35620(m35986) instead of m35584(), so an input that satisfies both versions is
				// taken by alternative 1.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult_1079.getHead());
				// Returns the value bound to m35628 itself, without applying it.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35628);
			}
			
			else if ((System.Object) (matchresult_1079 = z136007(expr_1074, cframe_1086, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Alternative 4 has the same shape as alternative 2 (functor m33104, two
				// arguments), but it tests z133093 against m35620(m35986).
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult_1079.getHead());
				// Calls m35640 with an empty argument list and returns whatever it produces.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35640).apply((Compound) Compound.nil, (Flowable) null, globals);
			}
			
			else if ((System.Object) (matchresult_1079 = m36008(expr_1074, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (System.Object) KStream.theEmptyStream)
			{
				// Alternative 5 is the catch-all. m36008 returns the starting frame unchanged, so
				// it matches unless that frame is itself KStream.theEmptyStream.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult_1079.getHead());
				// Any value that none of the first four alternatives matched rewrites to
				// Compound.nil.
				return Compound.nil;
			}
			
			// Reached only when all five matchers, m36008 included, returned
			// KStream.theEmptyStream.
			return (Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Matches any expression without inspecting it: the incoming frame is returned as the
		/// single solution, with no new bindings.
		/// </summary>
		public Flowable m36008(Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return cframe;
		}
		
		/// <summary>
		/// Matcher for alternative 4. wfeFunctorCheckExpression returns non-null when exp has
		/// functor m33104. That result is treated as a Compound, and its cdr, the argument list,
		/// goes to m36006. Any other expression yields KStream.theEmptyStream.
		/// </summary>
		public Flowable z136007(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return m36006(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of alternative 4. The first argument is bound to z133093 by z135999 and
		/// filtered by z136001. Each frame that survives is passed, together with the remaining
		/// arguments, to call label 13, which resumes at z135997.
		/// </summary>
		public Flowable m36006(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// An empty argument list fails at once, so a bare m33104 term with no arguments never
			// matches alternative 4.
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1143 = z136001(z135999(exp.car, cframe, env, globals), env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				// Label 13 selects the z135997 branch in call, so this number and that case must
				// change together.
				int temp_int = 13;
				// The slot order (remaining arguments, env, globals) must match the casts in
				// call's step branches.
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1143.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Last step of alternative 4. Exactly one argument must remain: the list is non-empty and
		/// its cdr is Compound.nil. For example, (m33104 x y) reaches here with (y) and goes on,
		/// while (m33104 x y z) reaches here with (y z) and fails.
		/// </summary>
		public Flowable z135997(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
				return z136005(z136003(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard wrapper. The guard m36002 runs in env adjoined with the candidate frame. An empty
		/// result rejects the frame. A single value rejects it only when that value is
		/// Globals.FALSE, and otherwise returns the frame unchanged. A result with several values
		/// is flatmapped through call label 12, which yields the frame once for each non-FALSE
		/// value, so two true values give the same frame twice.
		/// </summary>
		public Flowable z136005(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The frame-building step failed, so the guard is not evaluated at all.
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				// Adjoining the frame lets the guard look up m33094, which was bound only a moment
				// ago and exists nowhere else yet.
				rvalue = m36002(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 12;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Guard on the last argument of alternative 4: z135583 applied to the list (m33094,
		/// m35584()), where m35584 is called with no arguments.
		/// </summary>
		public Flowable m36002(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the remaining argument to m33094 and returns the extended frame as the single
		/// match.
		/// </summary>
		public Flowable z136003(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Same guard logic as z136005, applied to the first argument of alternative 4 with guard
		/// m35998; results with several values go through call label 11.
		/// </summary>
		public Flowable z136001(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = m35998(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 11;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Guard on the first argument of alternative 4: z135583 applied to (z133093,
		/// m35620(m35986)). This test alone separates alternative 4 from alternative 2.
		/// </summary>
		public Flowable m35998(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35620).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m35986).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the first argument of alternative 4 to z133093 in the incoming frame.
		/// </summary>
		public Flowable z135999(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Matcher for alternative 3. It needs functor z133097 and then walks the argument list
		/// with z135995; any other expression yields KStream.theEmptyStream.
		/// </summary>
		public Flowable m35996(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return z135995(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of alternative 3. The first argument must match m35984, an m33092 term with
		/// exactly two parts. Unlike the steps that bind z133093 or m33094, this step has no guard.
		/// Its frame goes with the remaining arguments to call label 10, which resumes at m35982.
		/// </summary>
		public Flowable z135995(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1316 = m35984(exp.car, cframe, env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				int temp_int = 10;
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1316.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second step of alternative 3. The next argument is bound to z133093 by m35988 and
		/// filtered by m35990, and survivors go to call label 9, which resumes at z135985. An empty
		/// list fails here, for example when the z133097 term had only its m33092 argument.
		/// </summary>
		public Flowable m35982(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1357 = m35990(m35988(exp.car, cframe, env, globals), env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				int temp_int = 9;
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1357.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Final step of alternative 3: exactly one argument must remain. It is bound to m33094 by
		/// m35992 and guarded by m35994; with two or more left over the match fails.
		/// </summary>
		public Flowable z135985(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
				return m35994(m35992(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard wrapper, as in z136005, for the m33094 binding of alternative 3. It uses z135991
		/// as the guard, and results with several values go through call label 8.
		/// </summary>
		public Flowable m35994(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = z135991(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 8;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests m33094 with z135583 against m35584(). This is the same test the other three
		/// alternatives apply to their last argument.
		/// </summary>
		public Flowable z135991(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the last argument of alternative 3 to m33094.
		/// </summary>
		public Flowable m35992(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard wrapper for the z133093 binding of alternative 3. It uses z135987 as the guard,
		/// and results with several values go through call label 7.
		/// </summary>
		public Flowable m35990(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = z135987(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 7;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests z133093 against m35620(m35986). This makes alternative 3 differ from alternative
		/// 1, whose m35960 compares against m35584().
		/// </summary>
		public Flowable z135987(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35620).apply(((Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxxx.m35986).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil), (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the second argument of alternative 3 to z133093.
		/// </summary>
		public Flowable m35988(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor m33092 on the first argument of alternative 3 and hands that term's
		/// arguments to z135983.
		/// </summary>
		public Flowable m35984(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return z135983(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts exactly two arguments. For (m33092 a b), a is bound to m33088 and b to z133089,
		/// and the frame is returned as the single solution. One or three arguments yield
		/// KStream.theEmptyStream.
		/// </summary>
		public Flowable z135983(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matcher for alternative 2. It needs functor m33104 and hands the argument list to
		/// m35980.
		/// </summary>
		public Flowable z135981(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33104)) != null)
				return m35980(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of alternative 2. The first argument is bound to z133093 by z135973 and
		/// filtered by z135975, and survivors go to call label 6, which resumes at z135971. An
		/// empty list fails.
		/// </summary>
		public Flowable m35980(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1501 = z135975(z135973(exp.car, cframe, env, globals), env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				int temp_int = 6;
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1501.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Final step of alternative 2: exactly one argument must remain. It is bound to m33094 by
		/// z135977 and checked by z135979.
		/// </summary>
		public Flowable z135971(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
				return z135979(z135977(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard wrapper for the m33094 binding of alternative 2. It uses guard m35976, and results
		/// with several values go through call label 5.
		/// </summary>
		public Flowable z135979(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = m35976(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 5;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests m33094 with z135583 against m35584().
		/// </summary>
		public Flowable m35976(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the last argument of alternative 2 to m33094.
		/// </summary>
		public Flowable z135977(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard wrapper for the z133093 binding of alternative 2. It uses guard m35972, and
		/// results with several values go through call label 4.
		/// </summary>
		public Flowable z135975(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = m35972(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 4;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests z133093 against m35584(). A value that fails this test but passes m35998's test
		/// falls through to alternative 4.
		/// </summary>
		public Flowable m35972(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the first argument of alternative 2 to z133093.
		/// </summary>
		public Flowable z135973(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Matcher for alternative 1. It needs functor z133097 and hands the argument list to
		/// m35968; it is the first matcher z135955 tries.
		/// </summary>
		public Flowable z135969(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133097)) != null)
				return m35968(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// First step of alternative 1. The first argument must match m35958, an m33092 pair, and
		/// its frame goes with the rest of the arguments to call label 3, which resumes at m35956.
		/// </summary>
		public Flowable m35968(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1673 = m35958(exp.car, cframe, env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				int temp_int = 3;
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1673.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Second step of alternative 1. The next argument is bound to z133093 by z135961 and
		/// filtered by z135963, and survivors go to call label 2, which resumes at z135959.
		/// </summary>
		public Flowable m35956(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil)
			{
				Flowable matchresult_1724 = z135963(z135961(exp.car, cframe, env, globals), env, globals);
				com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
				int temp_int = 2;
				object[] temp_object_array = new object[3];
				temp_object_array[0] = exp.cdr;
				temp_object_array[1] = env;
				temp_object_array[2] = globals;
				return matchresult_1724.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
			}
			
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Final step of alternative 1. For a three-argument z133097 term exactly one argument is
		/// left here, and it is bound to m33094 by z135965 and checked by z135967.
		/// </summary>
		public Flowable z135959(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) exp != (System.Object) Compound.nil && (System.Object) exp.cdr == (System.Object) Compound.nil)
				return z135967(z135965(exp.car, cframe, env, globals), env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Guard wrapper for the m33094 binding of alternative 1. It uses guard m35964, and results
		/// with several values go through call label 1.
		/// </summary>
		public Flowable z135967(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = m35964(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 1;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests m33094 with z135583 against m35584().
		/// </summary>
		public Flowable m35964(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the last argument of alternative 1 to m33094.
		/// </summary>
		public Flowable z135965(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33094, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Guard wrapper for the z133093 binding of alternative 1. It uses guard m35960, and
		/// results with several values go through call label 0.
		/// </summary>
		public Flowable z135963(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((System.Object) matchresult == (System.Object) KStream.theEmptyStream)
				return KStream.theEmptyStream;
			else
			{
				Flowable rvalue = null;
				rvalue = m35960(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
				if ((System.Object) rvalue == (System.Object) KStream.theEmptyStream)
					rvalue = KStream.theEmptyStream;
				else if (rvalue.isSingletonStream())
					if ((System.Object) rvalue != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = matchresult;
					else
						rvalue = KStream.theEmptyStream;
				else
				{
					Flowable arg1 = rvalue;
					com_ms_directX_DirectDraw_setCooperativeLevel temp_InternalFunctionClass = this;
					int temp_int = 0;
					object[] temp_object_array = new object[1];
					temp_object_array[0] = matchresult;
					rvalue = arg1.flatmap(new GenericInternalFunction(temp_InternalFunctionClass, temp_int, temp_object_array));
				}
				
				return rvalue;
			}
		}
		
		/// <summary>
		/// Tests z133093 against m35584(). If this fails, the input can still reach alternative 3,
		/// which tests against m35620(m35986).
		/// </summary>
		public Flowable m35960(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z135583).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m35584).apply((Compound) Compound.nil, (Flowable) null, globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)), (Flowable) null, globals);
		}
		/// <summary>
		/// Binds the second argument of alternative 1 to z133093.
		/// </summary>
		public Flowable z135961(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133093, (Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires functor m33092 on the first argument of alternative 1 and hands that term's
		/// arguments to z135957.
		/// </summary>
		public Flowable m35958(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33092)) != null)
				return z135957(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same rule as z135983: exactly two arguments, bound to m33088 and z133089. For example,
		/// (m33092 a) or (m33092 a b c) fails.
		/// </summary>
		public Flowable z135957(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.m33088, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY02_nmtq.xxxx.z133089, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects built above. label
		/// selects the branch, state is the array captured when the function was built, and arg is
		/// the element that flatmap delivers. The labels fall into two kinds: guard filters, which
		/// receive a guard value, and matching steps, which receive a frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable rvalue = null;
			switch (label)
			{
				
				// Filter labels (0, 1, 4, 5, 7, 8, 11 and 12) get one guard value in arg and the
				// candidate frame in state[0]. A non-FALSE value keeps the frame, and FALSE drops
				// it by returning the empty stream. Label 0 comes from z135963.
				case 0:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 1 comes from z135967 and filters the m33094 binding of alternative 1.
				case 1:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Step labels (2, 3, 6, 9, 10 and 13) get a frame in arg and resume matching with
				// state[0] as the remaining arguments, state[1] as env and state[2] as globals.
				// Label 2 comes from m35956 and continues alternative 1 at its third argument.
				case 2:  rvalue = z135959((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Label 3 comes from m35968 and continues alternative 1 at its second argument,
				// carrying the m33088 and z133089 bindings.
				case 3:  rvalue = m35956((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Labels 4 and 5 come from z135975 and z135979 and filter alternative 2's
				// bindings.
				case 4:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 5:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 6 comes from m35980 and continues alternative 2 at its last argument.
				case 6:  rvalue = z135971((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Labels 7 and 8 come from m35990 and m35994 and filter alternative 3's bindings.
				case 7:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 8:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 9 comes from m35982 and continues alternative 3 at its last argument.
				case 9:  rvalue = z135985((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Label 10 comes from z135995 and continues alternative 3 after its m33092 pair.
				case 10:  rvalue = m35982((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				
				// Labels 11 and 12 come from z136001 and z136005 and filter alternative 4's
				// bindings.
				case 11:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				case 12:  if ((System.Object) (Flowable) arg != (System.Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
						rvalue = (Flowable) state[0];
					else
						return KStream.theEmptyStream;
					break;
				
				// Label 13 comes from m36006 and continues alternative 4 at its last argument.
				case 13:  rvalue = z135997((Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				}
			
			// For labels 0 to 13, every case either assigns rvalue or returns early.
			return rvalue;
		}
	}
}
