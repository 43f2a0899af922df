/*
 * Implements a callable closure atom that matches its argument list against a pattern, takes the
 * first element of the matched value and picks a result by that element's shape. Three matchers
 * are tried in order: a z160911 term whose first argument is a two-argument m60908 term followed
 * by exactly four more arguments, then an m60920 term with exactly four arguments, then a
 * fallback. The first successful match frame is adjoined to the environment, and the result is
 * built by applying functions looked up there. Matchers signal failure by returning
 * KStream.theEmptyStream, which is compared by reference. The first case continues through call
 * (label 0) and ifmethod (labels 113 and 114).
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Ifable = Zenletia.Kablok.Runtime.utils.Ifable;
	using ifinternalfunction = Zenletia.Kablok.Runtime.utils.ifinternalfunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using xxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx;
	using xxxxx = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx;
	
	/// <summary>
	/// The environment given to the constructor is kept by ClosureAtom, and apply matches in it
	/// through the inherited env field. The helpers instead take env as a parameter, which shadows
	/// that field.
	/// </summary>
	public class com_ms_directX_IDirectPlay2_createGroup:ClosureAtom
	{
		public com_ms_directX_IDirectPlay2_createGroup(Environment env):base(env)
		{
		}
		public  override Flowable  apply(Compound args, Flowable  exp, Globals globals)
		{
			Environment matchEnv = default(Environment);
			// mmpat binds the pattern variable m60892 from args. The environment it returns is
			// passed on instead of the captured one, so the lookup in z161725 sees the match.
			matchEnv = MUtils.mmpat(xxxx.m60892, args, env);
			return z161725(matchEnv, globals);
		}
		public  Flowable  z161725(Environment env, Globals globals)
		{
			// Only the head of the bound value is examined; the matchers below ignore the rest of
			// it.
			Sexp exp = env.lookupVariable(xxxx.m60892).getHead();
			Flowable trydummy1 = default(Flowable);
			// Every matcher starts from the empty PairFrame.nil and extends it with addBinding,
			// reassigning the result, so a failed attempt leaves no bindings for the next branch.
			Frame cframe = PairFrame.nil;
			// Order matters: a term is tested against z160911 before m60920, and the fallback is
			// tried last.
			if ((object) (trydummy1 = m61730(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				// The head of the match stream is the frame of bindings. Adjoining it makes the
				// matched variables visible to the lookups below and to ifmethod, which receives
				// this env.
				env = env.adjoin((Frame) trydummy1.getHead());
				// Calls m61546 with a two-element list: the value of m60904 and the result of
				// calling z161547 with no arguments. That result is flatmapped through an
				// ifinternalfunction carrying labels 114 and 113, which lead back into ifmethod
				// with the adjoined env.
				return env.lookupVariable(xxxx.m61546).apply(env.lookupVariable(xxxx.m60904).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z161547).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).flatmap((InternalFunction) new ifinternalfunction(114, 113, this, env, globals));
			}
			else if ((object) (trydummy1 = m61732(exp, cframe, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) trydummy1.getHead());
				// Calls z160921 with five elements: FALSE, m60922 applied to z160923's no-argument
				// result, the constant z137499, m60924 applied to four z160943 entries, and m60896
				// of m13128. The entries follow the binding order m60934, z160935, m60936,
				// z160937. Each wraps its variable in theexecuting on a one-element m60946
				// compound inside z160945. That call sits between a no-argument call (z160947 for
				// the third, m60944 otherwise) and a trailing value (m60896 of m2582 for the first
				// two, of z122407 for the third, z160913's result for the fourth).
				return env.lookupVariable(xxxx.z160921).apply(((Sexp) Globals.FALSE).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60922).apply(env.lookupVariable(xxxx.z160923).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z137499).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60924).apply(env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.m60934)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m2582).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160935)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m2582).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.z160947).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.m60936)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.z122407).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160943).apply(env.lookupVariable(xxxx.m60944).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160945).apply(MUtils.theexecuting(new Compound((Sexp) xxxx.m60946, Compound.nil), env.lookupVariable(xxxx.z160937)).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160913).apply(Compound.nil, null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)))), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m13128).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil))))), null, globals);
			}
			else if ((object) (trydummy1 = z161733(exp, PairFrame.nil, env, globals)) != (object) KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) trydummy1.getHead());
				// Reached when neither functor matched. The empty list returned here is distinct
				// from the Globals.FALSE returned when no branch matches.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		/// <summary>
		/// Fallback matcher: it checks nothing and returns the incoming frame as the match. Its
		/// success therefore depends only on that frame not being KStream.theEmptyStream.
		/// </summary>
		public  Flowable  z161733(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Succeeds only for a term headed by functor m60920; wfeFunctorCheckExpression returns
		/// null otherwise, and the matcher then returns the empty stream. The cast relies on a
		/// non-null result being a Compound.
		/// </summary>
		public  Flowable  m61732(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60920)) != null)
				return z161731(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly four arguments. For (a b c d) it binds m60934=a, z160935=b, m60936=c
		/// and z160937=d; a list of three or five elements yields the empty stream, and the branch
		/// fails.
		/// </summary>
		public  Flowable  z161731(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60934, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160935, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m60936, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160937, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches terms headed by z160911 and hands their argument list to z161729.
		/// </summary>
		public  Flowable  m61730(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z160911)) != null)
				return z161729(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// An empty argument list fails. Otherwise the first argument must match m61728, and for
		/// each frame that yields, the rest of the list is matched by m61726 through call label 0.
		/// The state array order {rest, env, globals} must agree with the casts in call.
		/// </summary>
		public  Flowable  z161729(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object) exp != (object) Compound.nil)
			{
				Flowable trydummy1 = m61728(exp.car, cframe, env, globals);
				
				return trydummy1.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Extends the frame produced for the first argument, so a match holds six bindings. For a
		/// z160911 term with arguments (p(x y) a b c d), the rest (a b c d) binds as in z161731; a
		/// remainder of any other length fails.
		/// </summary>
		public  Flowable  m61726(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 4)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60934, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160935, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.m60936, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160937, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Tests the first argument of a z160911 term for functor m60908.
		/// </summary>
		public  Flowable  m61728(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m60908)) != null)
				return z161727(((Compound) exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two arguments are required: for (x y), m60904=x and z160905=y; any other length
		/// fails.
		/// </summary>
		public  Flowable  z161727(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(xxxx.m60904, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(xxxx.z160905, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Label 0 resumes z161729's match, with
		/// arg being the frame produced for the first argument. Any other label returns null.
		/// </summary>
		public  override Flowable  call(int label, object[] state, Sexp arg)
		{
			Flowable trydummy1 = null;
			if (label == 0)
			{
				trydummy1 = m61726((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			}
			return trydummy1;
		}
		/// <summary>
		/// Builds the result for the first case when label 113 or 114 arrives. env is the one
		/// adjoined in z161725, so all six match variables are available. Other labels return null.
		/// </summary>
		public  override Flowable  ifmethod(int label, Environment env, Globals globals)
		{
			Flowable trydummy1 = null;
			switch (label)
			{
				
				case 113:
					// Calls m61544 with m60896 of m37498 and an m60914 call. Its first part pairs
					// m60916 of m60904 with z137499, followed by z160917 over the four variables
					// in binding order. Here m60936 is wrapped by z161545 together with z160917 of
					// m5032, then passed with m60896 of z122407 to m61544 inside m61024.
					trydummy1 = env.lookupVariable(xxxx.m61544).apply(env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m37498).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60904).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z137499).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60934).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160935).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m61024).apply(env.lookupVariable(xxxx.m61544).apply(env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.z122407).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z161545).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60936).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(((Sexp) xxxxx.m5032).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160937).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
					break;
				
				case 114: 
					// Same shape as label 113 with two differences: m60896 of z126659 replaces
					// m60916 of m60904, and m60936 goes through m60916 alone, without the z161545
					// wrapping with m5032.
					trydummy1 = env.lookupVariable(xxxx.m61544).apply(env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.m37498).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60914).apply(env.lookupVariable(xxxx.z160915).apply(env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.z126659).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, ((Sexp) xxxxx.z137499).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.z160917).apply(env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60934).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160935).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m61024).apply(env.lookupVariable(xxxx.m61544).apply(env.lookupVariable(xxxx.m60896).apply(((Sexp) xxxxx.z122407).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.m60936).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(xxxx.m60916).apply(env.lookupVariable(xxxx.z160937).cross((InternalFunction) Compound.consFunc, Compound.nil), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)))), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals).cross((InternalFunction) Compound.consFunc, Compound.nil)), null, globals);
					break;
				
			}
			return trydummy1;
		}
	}
}
