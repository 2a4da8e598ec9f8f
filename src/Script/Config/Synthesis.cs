namespace PlanTable
{
    ///<remarks>
    ///从此类继承; //Id
    ///</remarks>
    internal class Synthesis : ConfigBase
    {
        public Synthesis()
        {
        }
		///<summary>
        ///ID
		///</summary>
		public int Id;

		///<summary>
        ///扣除建筑
		///</summary>
		public int Deduct;

		///<summary>
        ///合成建筑
		///</summary>
		public int Reward;

		///<summary>
        ///需要耐久
		///</summary>
		public int Money;
    }
}
