/*
 * Two closures each bind their call arguments to pattern xxxx.m13096 and then try a fixed sequence
 * of match clauses on the head of the bound value. Each clause checks a functor with
 * WfeHelper.wfeFunctorCheckExpression, checks how many arguments there are, and builds a Frame of
 * bindings. A failing clause returns KStream.theEmptyStream, and MatchClauses then moves to the
 * next clause. In the first clause, the first argument is matched on its own, and the remaining
 * arguments are bound through a flatmap whose callback comes back through call with label 0. The
 * two classes differ only in the trailing-argument count: two for NoteChangeTime, four for
 * Register.
 */
namespace Zenletia.JLCA.Maps
{
   
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_dpn00_nmtq;
	
	
	public class com_ms_com_IRunningObjectTable_NoteChangeTime : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_com_IRunningObjectTable_NoteChangeTime(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// MatchClauses reads only the environment built by MUtils.mmpat, which holds the arguments
		/// under xxxx.m13096; the exp parameter is not used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{			
			Environment cenv = null;
			
			cenv = MUtils.mmpat(xxxx.m13096, args, this.env);
			
			return MatchClauses(cenv, globals);
		}
		
		
		/// <summary>
		/// Clauses run in order and the first non-empty result wins, so reordering them changes
		/// which body runs. On a match, the head of the result is adjoined to env as a Frame. The
		/// first clause then returns the lookup of xxxx.m13272, and the second calls whatever
		/// xxxx.z113205 is bound to with no arguments.
		/// </summary>
		public Flowable MatchClauses(Environment env, Globals globals )
		{	
			Sexp this___ = env.lookupVariable(xxxx.m13096).getHead();
			
			Flowable res = null;
			// MatchClauses never reassigns cframe, so each clause starts from PairFrame.nil.
			Frame cframe = PairFrame.nil;
			{
				if ( (res = MatchFirstClause(this___, cframe, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (env.lookupVariable(xxxx.m13272));
				}
				else if ( (res = MatchSecondClause(this___, cframe, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (env.lookupVariable(xxxx.z113205).apply (Compound.nil, null, globals ));
				}
				else if ( (res = MatchFallback(this___, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (Compound.nil);
				}
				else
				{
				return (Globals.FALSE);
				}
			}			
		}
		
		
		public Flowable MatchFallback (Sexp expr, Frame cframe, Environment env, Globals globals ) 
		{
			return (cframe);
		}
		
		public Flowable MatchSecondClause(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
			return (BindSecondClauseArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Binds exactly two arguments, in order, to xxxx.z113109 and xxxx.m13110. A z113167 value
		/// with three arguments fails here and falls through to the fallback.
		/// </summary>
		public Flowable BindSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals )
		{ 
			if (exp.Length () ==2 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.z113109, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13110, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstClause(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
			return (MatchFirstClauseArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// For each frame produced by the head match, flatmap runs the GenericInternalFunction.
		/// That function calls back into call with label 0 and the saved state of remaining
		/// arguments, env and globals.
		/// </summary>
		public Flowable MatchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchFirstClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals})));
			}
			else 
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// cframe here is the frame from the head match, so a success holds four names. Example: a
		/// head with arguments x and y followed by a and b binds m13158=x, m13108=y, z113109=a and
		/// m13110=b. With only a after the head, Length is 1 and the first clause fails.
		/// </summary>
		public Flowable BindFirstClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () ==2 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.z113109, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13110, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// The first argument must itself have functor xxxx.z113161 and exactly two arguments.
		/// </summary>
		public Flowable MatchFirstClauseHead(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			return (BindFirstClauseHeadArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		public Flowable BindFirstClauseHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals )
		{ 
			if (exp.Length () ==2 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.m13158, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13108, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Label 0 is the only label handled, and any other label returns null. state must hold the
		/// Compound, Environment and Globals in that order, and arg is the head-match frame.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{				
				case 0:{res = BindFirstClauseRest(((Compound)state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); break;}
				
			}
			
			return (res);
		}
		
		
	}
	
	
	
	public class com_ms_com_IRunningObjectTable_Register : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public com_ms_com_IRunningObjectTable_Register(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{			
			Environment cenv = null;
			
			cenv = MUtils.mmpat(xxxx.m13096, args, this.env);
			
			return MatchClauses(cenv, globals);
		}
		
		
		/// <summary>
		/// Same clause order and clause bodies as NoteChangeTime; only the argument counts checked
		/// by the binders differ.
		/// </summary>
		public Flowable MatchClauses(Environment env, Globals globals )
		{	
			Sexp this___ = env.lookupVariable(xxxx.m13096).getHead();
			
			Flowable res = null;
			Frame cframe = PairFrame.nil;
			{
				if ( (res = MatchFirstClause(this___, cframe, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (env.lookupVariable(xxxx.m13272));
				}
				else if ( (res = MatchSecondClause(this___, cframe, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (env.lookupVariable(xxxx.z113205).apply (Compound.nil, null, globals ));
				}
				else if ( (res = MatchFallback(this___, PairFrame.nil, env, globals)) != KStream.theEmptyStream )
				{
				env = env.adjoin ((Frame) res.getHead() );
				return (Compound.nil);
				}
				else
				{
				return (Globals.FALSE);
				}
			}			
		}
		
		
		public Flowable MatchFallback (Sexp expr, Frame cframe, Environment env, Globals globals ) 
		{
			return (cframe);
		}
		
		public Flowable MatchSecondClause(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113167)) != null)
			return (BindSecondClauseArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// Requires four arguments, bound in order to xxxx.z113109, xxxx.m13110, xxxx.z113111 and
		/// xxxx.m13112. A two-argument value, which NoteChangeTime accepts, fails here.
		/// </summary>
		public Flowable BindSecondClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals )
		{ 
			if (exp.Length () ==4 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.z113109, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13110, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.z113111, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13112, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFirstClause(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m13122)) != null)
			return (MatchFirstClauseArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		public Flowable MatchFirstClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return (MatchFirstClauseHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals})));
			}
			else 
			return KStream.theEmptyStream;
			
		}
		
		/// <summary>
		/// A full first-clause match binds six names: two from the head plus four trailing ones.
		/// Three trailing arguments give Length 3, and the second clause is tried instead.
		/// </summary>
		public Flowable BindFirstClauseRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{ 
			if (exp.Length () ==4 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.z113109, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13110, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.z113111, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13112, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
			
		}
		
		public Flowable MatchFirstClauseHead(Sexp exp , Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z113161)) != null)
			return (BindFirstClauseHeadArgs(((Compound) exp).cdr, cframe, env, globals));
			else
			return (KStream.theEmptyStream);
		}
		
		/// <summary>
		/// The head still takes exactly two arguments, as in NoteChangeTime.
		/// </summary>
		public Flowable BindFirstClauseHeadArgs(Compound exp, Frame cframe, Environment env, Globals globals )
		{ 
			if (exp.Length () ==2 )
			{ 
				cframe = cframe.addBinding( new Binding( xxxx.m13158, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				cframe = cframe.addBinding( new Binding( xxxx.m13108, ( Flowable ) exp.car ) ); 
				exp = exp.cdr;
				return (cframe);
			}
			else 
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Resumes the first clause after the head match, using the state array built in
		/// MatchFirstClauseArgs.
		/// </summary>
		public override Flowable call(int label, System.Object[] state, Sexp arg)
		{
			Flowable res = null;
			
			switch (label)
			{				
				case 0:{res = BindFirstClauseRest(((Compound)state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); break;}
				
			}
			
			return (res);
		}
		
		
	}
	
	
}
