/*
 * Implements two callable closures whose bodies choose among pattern clauses on their argument.
 * Each apply binds the incoming argument list to the variable z149989 through MUtils.mmpat, and
 * the dispatch method reads that term and tries clause matchers in order. A matcher returns a
 * frame of bindings on success or KStream.theEmptyStream on failure. The first clause that matches
 * adjoins its frame to the environment and evaluates its body by looking up functions in that
 * environment and applying them to cons-built argument lists. A last clause accepts any term and
 * yields the empty compound.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using com_ms_directX_DxSecurity_Entorno = Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqDpnNtBg_Sfmfbtf_dpn_nt_ejsfduY04_nmtq;
namespace Zenletia.JLCA.Maps
{
    
    /// <summary>
    /// Closure whose first clause needs a compound headed by the functor z150003 with exactly one
    /// argument.
    /// </summary>
    public class com_ms_directX_DxSecurity_DxSecurity:ClosureAtom
    {
        public com_ms_directX_DxSecurity_DxSecurity(Environment env):base(env)    
    	{}
    	/// <summary>
    	/// Binds args under z149989 via MUtils.mmpat, then runs the clause dispatch on the
    	/// environment that call returns.
    	/// </summary>
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newEnv = null;
    		newEnv=MUtils.mmpat(com_ms_directX_DxSecurity_Entorno.xxxx.z149989, args, env);
    		return z151263(
    			newEnv,
    			globals);
    	}
    	public Flowable z151263(Environment env, Globals globals)
    	{
    		// Takes the head of the bound argument list; the clauses match only this term.
    		Sexp term_244749=env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z149989).getHead();
    		Flowable result=null;
    		Frame  cframe=PairFrame.nil;
			// Clause one: on a match, the frame binding m50000 is adjoined. The body applies
			// m50004 to a one-element list whose element is z150005 applied to the results of the
			// zero-argument calls m50006 and z150007.
			if((result=z151265(term_244749, cframe, env, globals))!=KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)result.getHead());
				return 
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m50004).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z150005).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m50006).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z150007).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			)),null,globals)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			),null,globals);
		}
		else if((result=m51266(term_244749, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
		{
		// Catch-all clause: m51266 returns the frame it is given without looking at the term, so
		// any term that fails clause one ends here with the empty compound.
		env=env.adjoin((Frame)result.getHead());
			return (Compound)Compound.nil;
		}
		else
		    return (Flowable) Globals.FALSE;
		}
		public Flowable m51266(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable z151265(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is headed by z150003; otherwise
			// the cdr of the returned compound is the argument list.
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_directX_DxSecurity_Entorno.xxxx.z150003)) != null)
			{
				return m51264(((Compound)exp).cdr,  cframe, env, globals);
			}
			else
			return KStream.theEmptyStream;
		}
		public Flowable m51264(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list: (x) binds m50000 to x, while () and (x y) fail.
			if(
			(Sexp)exp!=(Sexp)Compound.nil
			&&(Sexp)exp.cdr==(Sexp)Compound.nil
			)
			{
					cframe=cframe.addBinding(new Binding(com_ms_directX_DxSecurity_Entorno.xxxx.m50000,(Flowable)exp.car));
						return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
namespace Zenletia.JLCA.Maps
{
    
    /// <summary>
    /// Three clauses, tried in order: a nested z150003/z150017 pattern, a bare m51248 term, then a
    /// catch-all.
    /// </summary>
    public class com_ms_directX_DxSecurity_isFullDirectX:ClosureAtom
    {
        public com_ms_directX_DxSecurity_isFullDirectX(Environment env):base(env)    
    	{}
    	public override Flowable apply(Compound args, Flowable exp, Globals globals)
    	{
    		Environment newEnv = null;
    		newEnv=MUtils.mmpat(com_ms_directX_DxSecurity_Entorno.xxxx.z149989, args, env);
    		return z151271(
    			newEnv,
    			globals);
    	}
    	public Flowable z151271(Environment env, Globals globals)
    	{
    		Sexp term_244858=env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z149989).getHead();
    		Flowable result=null;
    		Frame  cframe=PairFrame.nil;
			// Clause one matches (z150003 (z150017 a b)) and binds m50014 to a and m50000 to b.
			// The body calls m50020 on a, passes that result and the constant m51276 to z150019,
			// then gives that result and z150007's result to z150005.
			if((result=z151275(term_244858, cframe, env, globals))!=KStream.theEmptyStream)
			{
			env=env.adjoin((Frame)result.getHead());
				return 
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z150005).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z150019).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m50020).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m50014)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			),null,globals)
			.cross(
			Compound.consFunc,
			((Sexp)com_ms_directX_DxSecurity_Entorno.xxxxx.m51276)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			)),null,globals)
			.cross(
			Compound.consFunc,
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z150007).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			)),null,globals);
		}
		else if((result=m51278(term_244858, cframe, env, globals))!=KStream.theEmptyStream)
		{
		// Clause two matches m51248 with no arguments and binds nothing. Its body applies z151249
		// to five elements: FALSE, m51250 of z151251's and z151252's results, the constant m51276,
		// z151253's result, and z149993 applied to the constant m7352.
		env=env.adjoin((Frame)result.getHead());
			return 
		env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z151249).apply(
		((Sexp)Globals.FALSE)
		.cross(
		Compound.consFunc,
		env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m51250).apply(env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z151251).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.m51252).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			)),null,globals)
			.cross(
			Compound.consFunc,
			((Sexp)com_ms_directX_DxSecurity_Entorno.xxxxx.m51276)
			.cross(
			Compound.consFunc,
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z151253).apply((Compound)Compound.nil,null,globals)
			.cross(
			Compound.consFunc,
			env.lookupVariable(com_ms_directX_DxSecurity_Entorno.xxxx.z149993).apply(((Sexp)com_ms_directX_DxSecurity_Entorno.xxxxx.m7352)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			),null,globals)
			.cross(
			Compound.consFunc,
			(Flowable)Compound.nil
			))))),null,globals);
		}
		else if((result=z151279(term_244858, PairFrame.nil, env, globals))!=KStream.theEmptyStream)
		{
		// Reached only after both patterns fail; yields the empty compound.
		env=env.adjoin((Frame)result.getHead());
			return (Compound)Compound.nil;
		}
		else
		    return (Flowable) Globals.FALSE;
		}
		public Flowable z151279(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) cframe;
		}
		public Flowable m51278(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_directX_DxSecurity_Entorno.xxxx.m51248)) != null)
			{
				return z151277(((Compound)exp).cdr,  cframe, env, globals);
			}
			else
			return KStream.theEmptyStream;
		}
		public Flowable z151277(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(
			(Sexp)exp==(Sexp)Compound.nil
			)
			{
			return (Flowable) cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z151275(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_directX_DxSecurity_Entorno.xxxx.z150003)) != null)
			{
				return m51274(((Compound)exp).cdr,  cframe, env, globals);
			}
			else
			return KStream.theEmptyStream;
		}
		public Flowable m51274(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(
			(Sexp)exp!=(Sexp)Compound.nil
			&&(Sexp)exp.cdr==(Sexp)Compound.nil
			)
			{
			// The single argument must itself be a z150017 compound; a failure there comes back as
			// the empty stream.
			return z151273(exp.car,  cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable z151273(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)com_ms_directX_DxSecurity_Entorno.xxxx.z150017)) != null)
			{
				return m51272(((Compound)exp).cdr,  cframe, env, globals);
			}
			else
			return KStream.theEmptyStream;
		}
		public Flowable m51272(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments: the first binds m50014 and the second m50000, both on the
			// same frame.
			if(exp.Length()==2)
			{
				cframe=cframe.addBinding(new Binding(com_ms_directX_DxSecurity_Entorno.xxxx.m50014,(Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(com_ms_directX_DxSecurity_Entorno.xxxx.m50000,(Flowable)exp.car));
				exp=exp.cdr;
						return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
	}
}
