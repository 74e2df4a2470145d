/*
 * Chooses a terrain look from menucamera.levelnumber on Awake. It rebuilds the splat prototypes
 * from one texture index n, then a coroutine clears detail layers 0–3 and fills a single one.
 * Levels 1, 4 and 7 use texture 0 and layer 0; levels 2, 5, 8 and 10 use texture 1 and layer 2;
 * levels 3, 6 and 9 use texture 2 and layer 3. Any other number leaves the terrain unchanged.
 */
using UnityEngine;
using System.Collections;

public class changetexture : MonoBehaviour {
	
    public Texture2D[] TerrainTextures;
    public TerrainData terraindata;
    public Terrain terrain;
    int n;
    public Texture2D[] Grasstex;
    int x, y, width, height;
    int layerNum;
    int grassstatus;
    int grasslayernum;
    public void CreateTerrain()
    {
        SplatPrototype[] newSplatPrototypes = new SplatPrototype[TerrainTextures.Length];
        for (int i = 0; i < TerrainTextures.Length; i++)
        {
            newSplatPrototypes[i] = new SplatPrototype();
            // Each prototype takes TerrainTextures[n], not [i], so every splat layer shows the
            // same texture while the layer count follows the array length; the array needs at
            // least n+1 entries.
            newSplatPrototypes[i].texture = TerrainTextures[n];
            newSplatPrototypes[i].tileSize = new Vector2(1, 1);
        }
        terraindata.splatPrototypes = newSplatPrototypes;
       
    }
    void Update()
    {
    }
    void Awake()
    {
		if(menucamera.levelnumber==1 || menucamera.levelnumber==4 || menucamera.levelnumber==7)
		{
		 print("in first");
		
            n=0;
            layerNum = 0;
            CreateTerrain();
		    StartCoroutine(waitforgrass());
		
		}
		
		if(menucamera.levelnumber==2 || menucamera.levelnumber==5 || menucamera.levelnumber==8 || menucamera.levelnumber==10)
		{
			
		print("in Second");
            n=1;
            layerNum =2;
            CreateTerrain();
			StartCoroutine(waitforgrass());
		}
		
		if(menucamera.levelnumber==3 || menucamera.levelnumber==6 || menucamera.levelnumber==9)
		{
			
		print("in third");
            n = 2;
            layerNum = 3;
            CreateTerrain();
		    StartCoroutine(waitforgrass()); 
        }
		
    }
   
    private void RemoveGrass(Terrain t, int status,int layernumber)
	  {
		// The map is sized from detail layer 0, every cell is set to status (0 clears, 1 fills),
		// and the result is written to layernumber.
		int[,] map = t.terrainData.GetDetailLayer(0, 0, t.terrainData.detailWidth, t.terrainData.detailHeight, 0);
		
for (int y = 0; y < t.terrainData.detailHeight; y++)
	{
		
		for (int x = 0; x < t.terrainData.detailWidth; x++)
		{
			map[x, y] = status;
			
		}
		
	}
	
	t.terrainData.SetDetailLayer(0, 0, layernumber, map);
	
	}
	
	IEnumerator waitforgrass()
	{
		
		for(int i=0; i<=3;i++)
	   {
		   RemoveGrass(terrain,0,i);
	   }
	   
	   	// After layers 0–3 are cleared and a 0.1 s wait, only layerNum gets density 1 in every
	   	// cell.
	   	yield return new WaitForSeconds(0.1f);
		RemoveGrass(terrain,1,layerNum);
		
		
	}
	
    private static void UpdateTerrainTexture(TerrainData terrainData, int textureNumberFrom, int textureNumberTo)
    {
        float[,,] splatmapData = terrainData.GetAlphamaps(0, 0, terrainData.alphamapWidth, terrainData.alphamapHeight);

        for (int y = 0; y < terrainData.heightmapWidth; y++)
        {
            for (int x = 0; x < terrainData.heightmapHeight; x++)
            {
                // Keeps the larger of the two weights in the target layer and zeroes the source,
                // e.g. from 0.7 and to 0.4 become from 0 and to 0.7.
                splatmapData[y, x, textureNumberTo] = Mathf.Max(splatmapData[y, x, textureNumberFrom], splatmapData[y, x, textureNumberTo]);
                splatmapData[y, x, textureNumberFrom] = 0;
            }
        }

        terrainData.SetAlphamaps(0, 0, splatmapData);
    }
}
