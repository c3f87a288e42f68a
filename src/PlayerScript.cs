using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerScript : MonoBehaviour
{
    //Se declaran varibles
    float moveX;
    public float speed;
    Rigidbody2D rb;
    public float jumpforce;
    
    /// <summary>
    /// False means grounded and allowed to jump; starts false so the player can jump before
    /// touching any floor.
    /// </summary>
    bool isJumping = false;
    // Floor pieces being touched.
    int floors;

    //Se obtiene el componente Rigidbody2D del jugador
    void Start() {
        rb = GetComponent<Rigidbody2D> ();        
    }
    void Update()
    {
        //Se modidifca el valor de la variable durante el juego
        moveX = Input.GetAxis("Horizontal");
        // Only the horizontal speed is replaced each frame; keeping velocity.y lets gravity and
        // jumps carry on.
        rb.velocity = new Vector2(moveX * speed, rb.velocity.y);

        //Se hace salto con la tecla barra espaciadora
        if(Input.GetKeyDown("space") && isJumping == false){
            // The x part of this force is the current horizontal speed, so a jump also pushes
            // sideways a little.
            rb.AddForce(new Vector2 (rb.velocity.x, jumpforce));
        }
    }
    //Si el jugador toca el suelo puede volver a saltar
    void OnCollisionEnter2D(Collision2D target) {
        if(target.gameObject.CompareTag("floor")){        
            floors++;
            isJumping = false;
        }
        //Tampoco puede tocar las púas
        if(target.gameObject.CompareTag("spike")){        
            // Reloading the active scene by name restarts the current level from scratch.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
    //Lo mismo pero para cuando abandona el suelo
    void OnCollisionExit2D(Collision2D target) {
        if(target.gameObject.CompareTag("floor") && --floors == 0){   
            isJumping = true;
        }
    }
    //Se cambia de nivel, etc. con el detector de coligones
    void OnTriggerEnter2D(Collider2D target) {
        if(target.gameObject.CompareTag("spike")){        
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        if(target.gameObject.CompareTag("door")){        
            SceneManager.LoadScene("level2");
        }
        if(target.gameObject.CompareTag("door2")){        
            SceneManager.LoadScene("level3");
        }
        if(target.gameObject.CompareTag("floor")){        
            Destroy(target.gameObject);
        }
        if(target.gameObject.CompareTag("door3")){        
            SceneManager.LoadScene("level4");
        }
        if(target.gameObject.CompareTag("door4")){        
            SceneManager.LoadScene("level5");
        }
        if(target.gameObject.CompareTag("door5")){        
            SceneManager.LoadScene("level6");
        }
        if(target.gameObject.CompareTag("door6")){        
            SceneManager.LoadScene("level7");
        }
        if(target.gameObject.CompareTag("coin")){        
            Destroy(target.gameObject);
        }
        if(target.gameObject.CompareTag("door7")){        
            SceneManager.LoadScene("level8");
        }
        if(target.gameObject.CompareTag("door8")){        
            SceneManager.LoadScene("level9");
        }
                if(target.gameObject.CompareTag("door9")){        
            SceneManager.LoadScene("level10");
        }
                if(target.gameObject.CompareTag("door10")){        
            SceneManager.LoadScene("level11");
        }
                if(target.gameObject.CompareTag("door11")){        
            // Scene names here must match scenes in the build settings exactly, spaces included.
            SceneManager.LoadScene("to be continued");
        }
                        if(target.gameObject.CompareTag("secret door")){        
            SceneManager.LoadScene("secret level");
        }
    }
}
