/*
 * Implements a callable closure that pattern-matches the head of its argument list against two
 * clause shapes and evaluates the body of the first shape that fits. apply puts the arguments into
 * an environment through MUtils.mmpat. evaluateClauses then reads the head of variable m60892 and
 * tries matchFirstClause, matchSecondClause and matchDefaultClause in that order. Each match
 * method checks a functor with WfeHelper and returns either a frame of pattern bindings or
 * KStream.theEmptyStream for no match. The first clause runs through a stream flatmap whose
 * continuation re-enters this object via call with label 0, so the state array and label must stay
 * in step with call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.JLCA.Maps
{
	/// <summary>
	/// Stored environment from the constructor is the parent for every call's pattern environment,
	/// so each apply starts from the same captured bindings.
	/// </summary>
	public class com_ms_directX_IDirectSoundBuffer_getFormat:ClosureAtom
	{
		public com_ms_directX_IDirectSoundBuffer_getFormat(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// MUtils.mmpat builds the per-call environment from args under the name m60892, and
			// evaluateClauses reads that same name, so both keys must change together.
			env = MUtils.mmpat(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892,args,this.env);
			return this.evaluateClauses(env,globals);
		}
		public Flowable evaluateClauses(Environment env,Globals globals)
		{
			// Only the head of the bound value is examined, so any further elements of it play no
			// part in clause selection.
			Sexp cclause = env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60892).getHead();
			Flowable pstream = null;
			// Matching starts from the empty PairFrame.nil, and each successful bind step returns
			// a new frame with its bindings added.
			Frame cframe = PairFrame.nil;
			// Order decides the result: a subject that fits both functor shapes always takes the
			// first clause.
			if ((pstream = this.matchFirstClause(cclause,cframe,env,globals)) != KStream.theEmptyStream)
			{
				// Adjoining the matched frame makes the pattern names m60904, m60934 and z160935
				// resolvable by the lookups in the body below.
				env = env.adjoin((Frame) pstream.getHead());
				// Body of the first clause: argument lists are built by chaining cross with
				// Compound.consFunc and ending in Compound.nil, so x.cross(consFunc, nil) is a
				// one-element list. The function bound to m60914 receives these nested results,
				// which combine the matched values of m60904, m60934 and z160935 with the
				// constants m39356, z122407, m5032 and m13128.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60914).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160915).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39356.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160917).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z161545).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60940).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m5032.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60912).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60916).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals);
			}
			else if ((pstream = this.matchSecondClause(cclause,cframe,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) pstream.getHead());
				// Body of the second clause: the function bound to z160921 gets Globals.TRUE
				// first, then nested results built from m60934 and z160935. Each of those two
				// values is passed through MUtils.theexecuting with a one-element Compound holding
				// m60946 before it is used.
				return env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160921).apply(Globals.TRUE.cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60922).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160923).apply((Compound) Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m39356.cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60924).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160947).apply((Compound) Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,(Compound) Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.z122407.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160943).apply(env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60944).apply((Compound) Compound.nil,null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160945).apply(MUtils.theexecuting(new Compound(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60946,(Compound) Compound.nil),env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935)).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m13128.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil)),null,globals).cross((InternalFunction) Compound.consFunc, env.lookupVariable(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60896).apply(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxxx.m7352.cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil),null,globals).cross((InternalFunction) Compound.consFunc, (Flowable) Compound.nil))))),null,globals);
			}
			else if ((pstream = this.matchDefaultClause(cclause,PairFrame.nil,env,globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) pstream.getHead());
				// Default clause succeeded: the adjoined frame is unused here, and the caller gets
				// the empty list instead of Globals.FALSE.
				return Compound.nil;
			}
			else return Globals.FALSE;
		}
		
		/// <summary>
		/// Does no checking of expr and returns the frame it is given, which evaluateClauses passes
		/// as PairFrame.nil.
		/// </summary>
		public Flowable matchDefaultClause(Sexp expr, Frame cframe, Environment env,Globals globals)
		{
			return cframe;
		}
		
		public Flowable matchSecondClause(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			// WfeHelper.wfeFunctorCheckExpression yields null when the functor is not m60920, and
			// otherwise the compound whose cdr holds the arguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60920)) != null)
				return this.bindSecondClauseArgs(((Compound) exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds the two arguments of the second-clause shape in order, first to m60934 and second
		/// to z160935.
		/// </summary>
		public Flowable bindSecondClauseArgs(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			// Exactly two arguments are required: for (a b) the frame gains m60934=a and
			// z160935=b, while one or three arguments give the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstClause(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			// The first clause needs the functor z160911, whose first argument must itself be an
			// m60908 expression, with exactly two more arguments after it.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160911)) != null)
				return this.matchFirstClauseArgs(((Compound) exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstClauseArgs(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			// An argument list with no elements cannot supply the nested target, so it fails
			// before any binding.
			if (!ReferenceEquals(exp,Compound.nil))
			{
				// Matches the first argument against the inner m60908 shape. The resulting stream
				// of frames is continued below for the remaining arguments.
				Flowable stream = this.matchFirstClauseTarget(exp.car,cframe,env,globals);
				com_ms_directX_IDirectSoundBuffer_getFormat instance = this;
				int label = 0;
				// The layout [rest of arguments, environment, globals] must match the casts in
				// call for label 0.
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				// flatmap applies the continuation to each frame the target match produced. An
				// empty target stream leaves nothing to continue, so the whole clause fails.
				return stream.flatmap(new GenericInternalFunction(instance,label,state));
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument binding as the second clause: for remaining arguments (c d) the frame
		/// gains m60934=c and z160935=d on top of the target's bindings.
		/// </summary>
		public Flowable bindFirstClauseRest(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60934,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160935,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable matchFirstClauseTarget(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			// The inner target must have functor m60908. Any other head makes the first clause
			// fail through the empty stream.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60908)) != null)
				return this.bindFirstClauseTarget(((Compound) exp).cdr,cframe,env,globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable bindFirstClauseTarget(Compound exp, Frame cframe, Environment env,Globals globals)
		{
			// Exactly two target arguments: (p q) binds m60904=p and z160905=q. The length check
			// ensures exp.cdr still has an element when the second car is read.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.m60904,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				cframe = cframe.addBinding(new Binding(pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY06_nmtq.xxxx.z160905,(Flowable) exp.car));
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction: arg is the frame produced so far, and
		/// label picks which step resumes.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			// Only label 0 is handled. Any other label leaves value null and returns it.
			switch (label)
			{
				
				case 0: 
					value = this.bindFirstClauseRest((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
					break;
				}
			return value;
		}
	}
}
