/*
 * Acts as a callable closure that matches its arguments against xxxx.z150945 and then dispatches
 * on the head of the bound value. Rule 1 accepts only an expression with functor xxxx.m50960 and
 * exactly one argument. It binds that argument to xxxx.z150957 and returns the value of
 * xxxx.z150961. Otherwise rule 2, whose matcher returns its input frame unchanged, yields
 * Compound.nil.
 */
namespace Zenletia.JLCA.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_ufyu_sftpvsdft00_nmtq;
	using Pattern = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
    
    public class java_text_resources_DateFormatZoneData_DateFormatZoneData : ClosureAtom		{
		
		
		public java_text_resources_DateFormatZoneData_DateFormatZoneData(Environment env) : 
				base(env)			{
		}
		
		public override  Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment localEnv = null;
			localEnv = MUtils.mmpat(((Pattern)(xxxx.z150945)), args, env);
			return (m50956(localEnv, globals));
		}
		
		public Flowable m50956(Environment env, Globals globals)
		{
			Sexp expOfParts = env.lookupVariable(((Sexp)(xxxx.z150945))).getHead();
			Flowable cFrame;
			Frame frame = PairFrame.nil;
			
			//Case Rule 1
			if ((cFrame = z150959(expOfParts, frame, env, globals)) != KStream.theEmptyStream)
			{
				// The matcher's frame is adjoined before the lookup, so its xxxx.z150957 binding
				// is visible in the environment where xxxx.z150961 is resolved.
				env = env.adjoin(((Frame)(cFrame.getHead())));
				return (env.lookupVariable(((Sexp)(((Sexp)(xxxx.z150961))))));
			}
			//Case Rule 2
			if ((cFrame = m50962(expOfParts, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin(((Frame)(cFrame.getHead())));
				return (Compound.nil);
			}
			return (Globals.FALSE);
		}
		
		public Flowable m50962(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return (cframe);
		}
		
		public Flowable z150959(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression yields null when exp does not carry the functor
			// xxxx.m50960. Otherwise its cdr, which is everything after the head, goes on to the
			// arity check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(xxxx.m50960)))) != null)
			return (m50958(((Compound)(exp)).cdr, cframe, env, globals));
			return (KStream.theEmptyStream);
		}
		
		public Flowable m50958(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly one argument must follow. For (f a) the cdr is (a), which is non-empty with
			// an empty tail, so a is bound. For () or (a b) the method returns the empty stream as
			// a failed match.
			if ((exp != Compound.nil && exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(((Sexp)(xxxx.z150957)), ((Flowable)(exp.car))));
				return (cframe);
			}
			return (KStream.theEmptyStream);
		}
    }
}
