/*
 * Defines a closure that classifies its first argument by shape and returns a different value for
 * each shape. z122339 tries three clauses in order: (z120477 (m20474 a b) c), then (z120497 c),
 * then a catch-all. Matchers thread a Frame through the operands and return KStream.theEmptyStream
 * on any mismatch. The nested first clause continues through flatmap with a
 * GenericInternalFunction, whose label 0 is routed back through call to m22340. The winning frame
 * is adjoined to the environment before the clause body runs.
 */
namespace Zenletia.JLCA.Maps
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;

	using IExpression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Pair = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound; 
	
	using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
	public class java_io_DataOutput_writeUTF : ClosureAtom
	{
		public java_io_DataOutput_writeUTF(Environment env):base(env) { 
		} 
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {  
			Environment env = null; 
			{
			{ 
			{ 
				env = MUtils.mmpat(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458,args,this.env); 
				return this.z122339(env,globals); 
			} 
			} 
			} 
		} 
		public Flowable z122339(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{ 
			IExpression expr = env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20458).getHead();
			Flowable value1 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
			// The first clause binds m20470 to a, z120471 to b and z120529 to c.
			if ((value1 = this.m22344(expr,(Frame)cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				// Returns the value bound to z120507 in the adjoined environment, without applying
				// it.
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120507);
			}
			// The second clause matches (z120497 c) and binds z120529 to c. Its body calls m20498
			// with an empty argument compound.
			if ((value1 = this.m22346(expr,(Frame)cframe,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				return env.lookupVariable(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20498).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			}
			// The catch-all turns any remaining expression into Compound.nil.
			if ((value1 = this.z122347(expr,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)value1.getHead());
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		public Flowable z122347(IExpression expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			return (Flowable) cframe;
		}
		public Flowable m22346(IExpression exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(IExpression)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120497))!=null)
			return z122345(((Pair)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z122345(Pair exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
		{
		{
			// Exactly one operand is allowed: exp must be non-nil and its cdr nil. So (c) binds c,
			// while () and (c d) fail.
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		}
		}
		public Flowable m22344(IExpression exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(IExpression)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120477))!=null)
			return z122343(((Pair)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z122343(Pair exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// m22342 matches the first operand into a frame. flatmap then hands each resulting
			// frame to call label 0, with the remaining operands, env and globals packed into the
			// state array.
			if (!ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			return this.m22342(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object[] { exp.cdr, env, globals }));
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// This is the continuation for label 0. It receives the operands left after the nested
		/// compound, plus the frame built by m22342, and requires exactly one of them, binding it
		/// to z120529.
		/// </summary>
		public Flowable m22340(Pair exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
		{
		{
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120529,(Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		}
		}
		public Flowable m22342(IExpression exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Requires the first operand to have functor m20474 before its operands are
			// destructured.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(IExpression)Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20474))!=null)
			return z122341(((Pair)exp).cdr,cframe,env,globals);
			return KStream.theEmptyStream;
		}
		public Flowable z122341(Pair exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// For (a b), m20470 is bound to a and z120471 to b. Any other operand count fails with
			// the empty stream.
			if (exp.Length()==2)
			{
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.m20470,(Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Zenletia.JLCA.Maps.pH__Sftdvf_WKNBQT_nbqt_NbqKbwb_Sfmfbtf_kbwb_jp00_nmtq.xxxx.z120471,(Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Unpacks the state array in the order z122343 built it: remaining operands, environment,
		/// then globals. arg is the frame from the previous matcher. Labels other than 0 leave
		/// result null.
		/// </summary>
		public override Flowable call(int label, object[] state, IExpression arg) { 
			Flowable result = null;
			switch(label)
			{
			
			case 0:
				result = this.m22340((Pair) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			return result;
		} 
	} 
} 
